/*
 * A plain text dialog: the constructor fills the box and fixes the comment kind from the title,
 * and 确定 raises Comment_Confirm carrying only that kind, so handlers read the text itself from
 * CommentContent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToolCenter.Common
{
    public class CommentEditorEventArgs : EventArgs
    {
        /// <summary>
        /// 0 for the parameter notes (参数精灵), 1 for any other comment.
        /// </summary>
        public int CommentType { get; set; }
    }

    /// <summary>
    /// 注释编辑: edits a comment text; 确定 raises Comment_Confirm with the edited text.
    /// </summary>
    public class CommentEditor : Form
    {
        /// <summary>
        /// AcceptsReturn keeps Enter as a new line in the comment instead of a dialog key.
        /// </summary>
        private readonly TextBox contentBox = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private readonly int commentType;

        public event EventHandler Comment_Confirm;

        public CommentEditor(string content, string title)
        {
            Text = title;
            ClientSize = new Size(420, 300);
            contentBox.Text = content;
            // Only the exact title 参数精灵 gives 0; any other title, null included, gives 1.
            commentType = title == "参数精灵" ? 0 : 1;
            Controls.Add(contentBox);
            // The box is added before the button row, so the row docks at the bottom first and the
            // filled box takes the remaining space.
            CommonResource.AddDialogButtons(this, Confirm_Click);
        }

        public string CommentContent
        {
            get { return contentBox.Text; }
            set { contentBox.Text = value; }
        }

        private void Confirm_Click(object sender, EventArgs e)
        {
            if (Comment_Confirm != null)
            {
                Comment_Confirm(this, new CommentEditorEventArgs { CommentType = commentType });
            }
        }
    }
}
