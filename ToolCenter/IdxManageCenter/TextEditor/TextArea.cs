using System;
using System.Drawing;
using System.Windows.Forms;
using ToolCenter.IdxManageCenter.TextEditor.Actions;
using ToolCenter.IdxManageCenter.TextEditor.Document;

namespace ToolCenter.IdxManageCenter.TextEditor
{
    /// <summary>Returns true when it has handled the typed character, which is then not inserted.</summary>
    public delegate bool KeyEventHandler(char ch);

    public delegate void ToolTipRequestEventHandler(object sender, ToolTipRequestEventArgs e);

    /// <summary>
    /// The text area: a RichTextBox that shows the document. Typing, deleting and pasting in the
    /// box become document edits (with undo); edits of the document are shown in the box, and the
    /// highlighting strategy colours the lines they touch.
    /// </summary>
    public class TextArea : RichTextBox
    {
        readonly TextEditorControl motherTextEditorControl;
        readonly TextAreaControl motherTextAreaControl;
        readonly IDocument document;
        readonly ToolTip toolTip = new ToolTip();
        string toolTipText;
        bool showingDocument;
        bool editingFromBox;

        public TextArea(TextEditorControl motherTextEditorControl, TextAreaControl motherTextAreaControl)
        {
            this.motherTextEditorControl = motherTextEditorControl;
            this.motherTextAreaControl = motherTextAreaControl;
            document = motherTextEditorControl.Document;
            WordWrap = false;
            BorderStyle = BorderStyle.None;
            ClipboardHandler = new ClipboardHandler(this);
            SelectionManager = new SelectionManager(this);
            Caret = new Caret(this);
            document.DocumentChanged += new DocumentEventHandler(DocumentChanged);
            document.HighlightingStrategyChanged += delegate { HighlightAll(); };
        }

        public event KeyEventHandler KeyEventHandler;

        public event ToolTipRequestEventHandler ToolTipRequest;

        public IDocument Document
        {
            get { return document; }
        }

        public ClipboardHandler ClipboardHandler { get; private set; }

        public SelectionManager SelectionManager { get; private set; }

        public Caret Caret { get; private set; }

        /// <summary>The selection's length in document characters (Mono's box counts each line break in it as two).</summary>
        public override int SelectionLength
        {
            get { return SelectedText.Length; }
            set { base.SelectionLength = value; }
        }

        /// <summary>Inserts text at the caret in place of the selection and puts the caret after it.</summary>
        public void InsertString(string text)
        {
            int offset = SelectionStart;
            document.Replace(offset, SelectionLength, text);
            Select(offset + text.Length, 0);
        }

        void DocumentChanged(object sender, DocumentEventArgs e)
        {
            if (!editingFromBox)
            {
                showingDocument = true;
                Select(e.Offset, e.Length);
                SelectedText = e.Text;
                showingDocument = false;
            }
            if (motherTextEditorControl.IsInUpdate)
            {
                document.UpdateQueue.Add(e);
            }
            else
            {
                Highlight(e);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (showingDocument) return;
            // The box was edited: the differing middle part of the two texts is the edit.
            string now = Text;
            string old = document.TextContent;
            int start = 0;
            while (start < now.Length && start < old.Length && now[start] == old[start]) start++;
            int end = 0;
            while (end < now.Length - start && end < old.Length - start && now[now.Length - 1 - end] == old[old.Length - 1 - end]) end++;
            editingFromBox = true;
            document.Replace(start, old.Length - start - end, now.Substring(start, now.Length - start - end));
            editingFromBox = false;
        }

        internal void HighlightQueuedChanges()
        {
            foreach (DocumentEventArgs e in document.UpdateQueue)
            {
                Highlight(e);
            }
            document.UpdateQueue.Clear();
        }

        internal void HighlightAll()
        {
            HighlightLines(0, document.GetLineNumberForOffset(document.TextLength));
        }

        void Highlight(DocumentEventArgs e)
        {
            int end = Math.Min(e.Offset + e.Text.Length, document.TextLength);
            HighlightLines(document.GetLineNumberForOffset(e.Offset), document.GetLineNumberForOffset(end));
        }

        /// <summary>Colours each word of the lines by the document's highlighting strategy.</summary>
        void HighlightLines(int firstLine, int lastLine)
        {
            int selectionStart = SelectionStart;
            int selectionLength = SelectionLength;
            for (int line = firstLine; line <= lastLine; line++)
            {
                LineSegment segment = document.GetLineSegment(line);
                Select(segment.Offset, segment.Length);
                SelectionColor = ForeColor;
                int i = 0;
                while (i < segment.Length)
                {
                    int start = i;
                    while (i < segment.Length && TextUtilities.IsLetterDigitOrUnderscore(document.GetCharAt(segment.Offset + i))) i++;
                    if (i == start)
                    {
                        i++;
                        continue;
                    }
                    Color color = document.HighlightingStrategy.GetColor(document, segment, start, i - start);
                    if (!color.IsEmpty)
                    {
                        Select(segment.Offset + start, i - start);
                        SelectionColor = color;
                    }
                }
            }
            Select(selectionStart, selectionLength);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (RaiseKeyEvent(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        bool RaiseKeyEvent(char ch)
        {
            if (KeyEventHandler == null) return false;
            foreach (KeyEventHandler handler in KeyEventHandler.GetInvocationList())
            {
                if (handler(ch)) return true;
            }
            return false;
        }

        /// <summary>Tab and Esc are offered to the key handlers before they move the focus or cancel the form.</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Tab && RaiseKeyEvent('\t')) return true;
            if (keyData == Keys.Escape && RaiseKeyEvent('\x1b')) return true;
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return EditActions.Execute(this, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right) motherTextAreaControl.OnShowContextMenu(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            motherTextAreaControl.OnTextAreaMouseWheel(e);
        }

        internal void ScrollByWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
        }

        /// <summary>Asks ToolTipRequest about the character under the mouse and shows the tip it gives.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ToolTipRequest == null) return;
            int offset = GetCharIndexFromPosition(e.Location);
            Point position = GetPositionFromCharIndex(offset);
            bool inDocument = offset < document.TextLength && e.Y >= position.Y && e.Y < position.Y + Font.Height;
            int line = document.GetLineNumberForOffset(offset);
            ToolTipRequestEventArgs args = new ToolTipRequestEventArgs(inDocument, new Point(offset - document.GetLineSegment(line).Offset, line));
            ToolTipRequest(this, args);
            if (!args.ToolTipShown)
            {
                HideToolTip();
            }
            else if (args.ToolTipText != toolTipText)
            {
                toolTipText = args.ToolTipText;
                toolTip.Show(toolTipText, this, e.X, e.Y + Font.Height + 4);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            HideToolTip();
        }

        void HideToolTip()
        {
            if (toolTipText == null) return;
            toolTip.Hide(this);
            toolTipText = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SelectionManager
    {
        readonly TextArea textArea;

        internal SelectionManager(TextArea textArea)
        {
            this.textArea = textArea;
        }

        public bool HasSomethingSelected
        {
            get { return textArea.SelectionLength > 0; }
        }
    }

    public class Caret
    {
        readonly TextArea textArea;

        internal Caret(TextArea textArea)
        {
            this.textArea = textArea;
        }

        public int Offset
        {
            get { return textArea.SelectionStart; }
        }
    }

    public class ToolTipRequestEventArgs : EventArgs
    {
        public ToolTipRequestEventArgs(bool inDocument, Point logicalPosition)
        {
            InDocument = inDocument;
            LogicalPosition = logicalPosition;
        }

        /// <summary>Whether the mouse is over a character of the text.</summary>
        public bool InDocument { get; private set; }

        /// <summary>X is the column, Y the line (both from 0) under the mouse.</summary>
        public Point LogicalPosition { get; private set; }

        public bool ToolTipShown
        {
            get { return ToolTipText != null; }
        }

        public string ToolTipText { get; private set; }

        public void ShowToolTip(string text)
        {
            ToolTipText = text;
        }
    }
}
