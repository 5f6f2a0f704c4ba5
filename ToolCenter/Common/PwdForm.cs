/*
 * A fixed dialog with one masked box: the caller handles ConfirmButtonClick and reads Password
 * there, then 确定's DialogResult closes the form, and Enter also triggers 确定.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToolCenter.Common
{
    /// <summary>
    /// 输入密码: asks for the password of a locked indicator; 确定 raises ConfirmButtonClick.
    /// </summary>
    public class PwdForm : Form
    {
        /// <summary>
        /// PasswordChar only masks what is drawn; Text still holds the typed characters.
        /// </summary>
        private readonly TextBox passwordBox = new TextBox { PasswordChar = '*', Location = new Point(60, 16), Width = 200 };

        public event EventHandler ConfirmButtonClick;

        public PwdForm()
        {
            Text = "输入密码";
            ClientSize = new Size(280, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label { Text = "密码:", Location = new Point(12, 19), AutoSize = true });
            Controls.Add(passwordBox);
            AcceptButton = CommonResource.AddDialogButtons(this, Confirm_Click);
        }

        public string Password
        {
            // Returns the text as typed, so an empty box gives an empty string.
            get { return passwordBox.Text; }
        }

        private void Confirm_Click(object sender, EventArgs e)
        {
            if (ConfirmButtonClick != null)
            {
                ConfirmButtonClick(this, EventArgs.Empty);
            }
        }
    }
}
