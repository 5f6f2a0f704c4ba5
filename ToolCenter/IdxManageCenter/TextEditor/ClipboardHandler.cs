using System;
using System.Windows.Forms;

namespace ToolCenter.IdxManageCenter.TextEditor
{
    /// <summary>剪切、复制、粘贴、删除和全选, as document edits of the text area's selection.</summary>
    public class ClipboardHandler
    {
        readonly TextArea textArea;

        internal ClipboardHandler(TextArea textArea)
        {
            this.textArea = textArea;
        }

        public void Cut(object sender, EventArgs e)
        {
            Copy(sender, e);
            Delete(sender, e);
        }

        public void Copy(object sender, EventArgs e)
        {
            if (textArea.SelectionLength == 0) return;
            Clipboard.SetText(textArea.Document.GetText(textArea.SelectionStart, textArea.SelectionLength));
        }

        public void Paste(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText()) textArea.InsertString(Clipboard.GetText());
        }

        public void Delete(object sender, EventArgs e)
        {
            if (textArea.SelectionLength > 0) textArea.InsertString("");
        }

        public void SelectAll(object sender, EventArgs e)
        {
            textArea.SelectAll();
        }
    }
}
