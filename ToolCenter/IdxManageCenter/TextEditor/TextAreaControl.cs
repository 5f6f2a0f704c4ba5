using System.Windows.Forms;

namespace ToolCenter.IdxManageCenter.TextEditor
{
    /// <summary>Holds the text area; raises ShowContextMenu on a right click and MouseWheel for the wheel.</summary>
    public class TextAreaControl : Panel
    {
        readonly TextArea textArea;

        public TextAreaControl(TextEditorControl motherTextEditorControl)
        {
            DoHandleMousewheel = true;
            textArea = new TextArea(motherTextEditorControl, this);
            textArea.Dock = DockStyle.Fill;
            Controls.Add(textArea);
        }

        public event MouseEventHandler ShowContextMenu;

        public TextArea TextArea
        {
            get { return textArea; }
        }

        /// <summary>False when the owner handles MouseWheel itself (calling HandleMouseWheel to scroll).</summary>
        public bool DoHandleMousewheel { get; set; }

        /// <summary>Scrolls the text by the wheel's turn.</summary>
        public void HandleMouseWheel(MouseEventArgs e)
        {
            textArea.ScrollByWheel(e);
        }

        internal void OnShowContextMenu(MouseEventArgs e)
        {
            if (ShowContextMenu != null) ShowContextMenu(this, e);
        }

        internal void OnTextAreaMouseWheel(MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (DoHandleMousewheel) HandleMouseWheel(e);
        }
    }
}
