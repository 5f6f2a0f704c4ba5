/*
 * A borderless popup placed under the word being typed, filtering its own copy of the provider's
 * names as the document changes. It never takes focus, so the text area keeps receiving keys. The
 * window hooks that text area's KeyDown for the arrow and page keys and its MouseDown to close,
 * and hooks the document's changes to refilter or close. It also exposes ProcessKeyEvent and
 * HandleMouseWheel so the editor can forward typed characters and wheel turns. startOffset, fixed
 * when the window opens, marks where the word begins, and Dispose removes the three handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ToolCenter.IdxManageCenter.TextEditor;
using ToolCenter.IdxManageCenter.TextEditor.AutoText;
using ToolCenter.IdxManageCenter.TextEditor.Document;
using ToolCenter.IdxManageCenter.TextEditor.Gui.CompletionWindow;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 自动完成列表: 列出以光标前的词开头的名称, 随输入筛选, 无匹配时关闭。Enter、Tab 或其他
    /// 插入键把选中的名称换入该词, Esc 关闭, 上下键和翻页键移动选中项。
    /// </summary>
    public class FSCodeCompletionWindow : Form
    {
        readonly FSTextEditorControl control;
        readonly TextArea textArea;
        readonly ICompletionDataProvider provider;
        readonly List<ICompletionData> data;
        readonly bool selectFirst;
        /// <summary>
        /// Offset where the word before the caret began when the window opened; it never moves, and
        /// DocumentChanged and InsertSelected both measure the word from it.
        /// </summary>
        readonly int startOffset;
        readonly ListBox listBox = new ListBox();

        public static FSCodeCompletionWindow ShowCompletionWindow(Form parent, FSTextEditorControl control, ICompletionDataProvider provider, char firstChar)
        {
            return Open(parent, control, provider, firstChar, false);
        }

        /// <summary>Like ShowCompletionWindow, with the first matching name selected.</summary>
        public static FSCodeCompletionWindow ShowAndSelectCompletionWindow(Form parent, FSTextEditorControl control, ICompletionDataProvider provider, char firstChar)
        {
            return Open(parent, control, provider, firstChar, true);
        }

        /// <summary>Opens the list for the word before the caret followed by firstChar; null when no name matches.</summary>
        static FSCodeCompletionWindow Open(Form parent, FSTextEditorControl control, ICompletionDataProvider provider, char firstChar, bool selectFirst)
        {
            List<ICompletionData> data = provider.GenerateCompletionData(parent, control, firstChar);
            // firstChar has not reached the document yet, so it is appended by hand: with MA
            // before the caret and C typed, the list filters on MAC.
            string word = control.GetWordBeforeCaret() + firstChar;
            // No window is built when nothing matches, so callers must expect null.
            if (data == null || CompletionFilter.StartingWith(data, word).Count == 0) return null;
            // The provider refills one list on every call, so the window keeps its own copy.
            FSCodeCompletionWindow window = new FSCodeCompletionWindow(control, provider, new List<ICompletionData>(data), selectFirst);
            window.Filter(word);
            window.Show(parent ?? control.FindForm());
            // Focus goes back to the text area so further typing lands in the document.
            window.textArea.Focus();
            return window;
        }

        FSCodeCompletionWindow(FSTextEditorControl control, ICompletionDataProvider provider, List<ICompletionData> data, bool selectFirst)
        {
            this.control = control;
            this.provider = provider;
            this.data = data;
            this.selectFirst = selectFirst;
            textArea = control.ActiveTextAreaControl.TextArea;
            startOffset = TextUtilities.FindPrevWordStart(control.Document, textArea.Caret.Offset);

            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(180, 150);
            Point position = textArea.GetPositionFromCharIndex(startOffset);
            // Placed one text line plus 2 pixels below the word's start, in screen coordinates
            // because the popup is a top-level form.
            Location = textArea.PointToScreen(new Point(position.X, position.Y + textArea.Font.Height + 2));

            listBox.Dock = DockStyle.Fill;
            listBox.DrawMode = DrawMode.OwnerDrawFixed;
            listBox.ItemHeight = Math.Max(18, listBox.Font.Height + 2);
            listBox.DrawItem += new DrawItemEventHandler(DrawItem);
            listBox.MouseUp += delegate { textArea.Focus(); };
            listBox.DoubleClick += delegate { InsertSelected(); };
            Controls.Add(listBox);

            // These handlers on the editor's objects would outlive the window unless Dispose
            // removed them.
            control.Document.DocumentChanged += new DocumentEventHandler(DocumentChanged);
            textArea.KeyDown += new System.Windows.Forms.KeyEventHandler(TextAreaKeyDown);
            textArea.MouseDown += new MouseEventHandler(TextAreaMouseDown);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>Called with each character typed, before it is inserted; true when the character is used up.</summary>
        public bool ProcessKeyEvent(char ch)
        {
            if (ch == '\x1b')
            {
                Close();
                return true;
            }
            // Backspace and non-insertion keys go on to the document, where DocumentChanged then
            // refilters or closes the list.
            if (ch == '\b' || !provider.IsInsertionKey(ch)) return false;
            // Only Enter and Tab are consumed after inserting; any other insertion key is still
            // typed after the name. With nothing selected, the list closes and the key goes
            // through.
            return InsertSelected() && (ch == '\r' || ch == '\t');
        }

        public void HandleMouseWheel(MouseEventArgs e)
        {
            // Delta is 120 per notch: one notch up with 3 scroll lines moves TopIndex up by 3.
            // Integer division makes smaller deltas scroll nothing, and the result is clamped to
            // the item range.
            int lines = e.Delta / 120 * SystemInformation.MouseWheelScrollLines;
            listBox.TopIndex = Math.Max(0, Math.Min(listBox.Items.Count - 1, listBox.TopIndex - lines));
        }

        /// <summary>Shows the names that begin with word; false when none does.</summary>
        bool Filter(string word)
        {
            List<ICompletionData> matches = CompletionFilter.StartingWith(data, word);
            if (matches.Count == 0) return false;
            listBox.BeginUpdate();
            listBox.Items.Clear();
            listBox.Items.AddRange(matches.ToArray());
            listBox.EndUpdate();
            int index = selectFirst ? 0 : provider.DefaultIndex;
            // An index beyond the matches selects nothing: DefaultIndex 5 with 3 matches leaves
            // the selection at -1.
            listBox.SelectedIndex = index < matches.Count ? index : -1;
            return true;
        }

        /// <summary>Closes the list and puts the selected name in place of the word typed.</summary>
        bool InsertSelected()
        {
            ICompletionData item = listBox.SelectedItem as ICompletionData;
            int caret = textArea.Caret.Offset;
            // The selection and the caret are read before Close, which disposes the modeless
            // window and its list.
            Close();
            if (item == null || caret < startOffset) return false;
            textArea.Select(startOffset, caret - startOffset);
            textArea.InsertString(item.Text);
            return true;
        }

        void DocumentChanged(object sender, DocumentEventArgs e)
        {
            int end = e.Offset + e.Text.Length;
            // Trace: with the word starting at 10, typing C at 12 gives end 13 and the word text
            // from 10 to 13. A change before startOffset gives an empty word.
            string word = e.Offset < startOffset ? "" : control.Document.GetText(startOffset, end - startOffset);
            // The list closes when the word is gone, when the word at the change no longer starts
            // at startOffset, or when no name matches.
            if (word.Length == 0 || TextUtilities.FindPrevWordStart(control.Document, end) != startOffset || !Filter(word))
            {
                Close();
            }
        }

        void TextAreaKeyDown(object sender, KeyEventArgs e)
        {
            int page = Math.Max(1, listBox.ClientSize.Height / listBox.ItemHeight);
            int index = listBox.SelectedIndex;
            switch (e.KeyCode)
            {
                case Keys.Up: index--; break;
                case Keys.Down: index++; break;
                case Keys.PageUp: index -= page; break;
                case Keys.PageDown: index += page; break;
                default: return;
            }
            // Clamped to the list: Down on the last item stays there, and Up from the first item,
            // or from -1, lands on 0.
            listBox.SelectedIndex = Math.Max(0, Math.Min(listBox.Items.Count - 1, index));
            e.Handled = true;
        }

        void TextAreaMouseDown(object sender, MouseEventArgs e)
        {
            // Any click in the text area closes the list, since the caret may leave the word.
            Close();
        }

        void DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            ICompletionData item = (ICompletionData)listBox.Items[e.Index];
            ImageList images = provider.ImageList;
            int x = e.Bounds.X;
            // The icon is drawn only for a valid ImageList index; the text then shifts right by
            // the icon width plus 3 pixels.
            if (images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
            {
                images.Draw(e.Graphics, x + 1, e.Bounds.Y + (e.Bounds.Height - images.ImageSize.Height) / 2, item.ImageIndex);
                x += images.ImageSize.Width + 3;
            }
            TextRenderer.DrawText(e.Graphics, item.Text, e.Font, new Point(x, e.Bounds.Y + 1), e.ForeColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                control.Document.DocumentChanged -= new DocumentEventHandler(DocumentChanged);
                textArea.KeyDown -= new System.Windows.Forms.KeyEventHandler(TextAreaKeyDown);
                textArea.MouseDown -= new MouseEventHandler(TextAreaMouseDown);
            }
            base.Dispose(disposing);
        }
    }
}
