using System.Windows.Forms;
using ToolCenter.IdxManageCenter.TextEditor.Document;

namespace ToolCenter.IdxManageCenter.TextEditor
{
    /// <summary>
    /// 文本编辑控件: 一个文档和显示它的文本区。
    /// </summary>
    public class TextEditorControl : UserControl
    {
        readonly DefaultDocument document = new DefaultDocument();
        readonly TextAreaControl textAreaControl;
        int updateLevel;

        public TextEditorControl()
        {
            textAreaControl = new TextAreaControl(this);
            textAreaControl.Dock = DockStyle.Fill;
            Controls.Add(textAreaControl);
            InitializeTextAreaControl(textAreaControl);
        }

        /// <summary>Called while the control is being constructed, once the text area exists.</summary>
        protected virtual void InitializeTextAreaControl(TextAreaControl newControl)
        {
        }

        public IDocument Document
        {
            get { return document; }
        }

        public TextAreaControl ActiveTextAreaControl
        {
            get { return textAreaControl; }
        }

        // The formula editor draws no markers for line ends, blanks, tabs, missing lines or the
        // vertical ruler; these keep the settings the designers give.
        public bool ShowEOLMarkers { get; set; }

        public bool ShowSpaces { get; set; }

        public bool ShowTabs { get; set; }

        public bool ShowInvalidLines { get; set; }

        public bool ShowVRuler { get; set; }

        public override string Text
        {
            get { return document.TextContent; }
            set { document.TextContent = value; }
        }

        internal bool IsInUpdate
        {
            get { return updateLevel > 0; }
        }

        /// <summary>Applies changed options: the text is highlighted and drawn again.</summary>
        public void OptionsChanged()
        {
            Refresh();
        }

        /// <summary>Until the matching EndUpdate, changes are queued in Document.UpdateQueue instead of highlighted one by one.</summary>
        public void BeginUpdate()
        {
            updateLevel++;
        }

        public void EndUpdate()
        {
            if (updateLevel == 0) return;
            updateLevel--;
            if (updateLevel == 0) textAreaControl.TextArea.HighlightQueuedChanges();
        }

        /// <summary>Highlights the whole text again and repaints.</summary>
        public override void Refresh()
        {
            textAreaControl.TextArea.HighlightAll();
            base.Refresh();
        }
    }
}
