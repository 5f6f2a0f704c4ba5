/*
 * The constructor loads the two ThirdPartyConfig values into the text boxes, and only 确定's click
 * handler writes them back. Both buttons carry a DialogResult, so either one also ends the modal
 * dialog, and Enter and Esc are mapped to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    /// 委托程序设置: edits the trading program's path and start argument kept by ThirdPartyConfig.
    /// 确定 writes both; 取消 leaves them as they were.
    /// </summary>
    public class ThirdPartyEditor : Form
    {
        private Label lblPath;
        private TextBox txtPath;
        private Button btnBrowse;
        private Label lblArgument;
        private TextBox txtArgument;
        private Button btnOK;
        private Button btnCancel;

        public ThirdPartyEditor()
        {
            InitializeComponent();
            txtPath.Text = ThirdPartyConfig.Path;
            txtArgument.Text = ThirdPartyConfig.Argument;
        }

        private void InitializeComponent()
        {
            this.lblPath = new Label();
            this.txtPath = new TextBox();
            this.btnBrowse = new Button();
            this.lblArgument = new Label();
            this.txtArgument = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new Point(12, 15);
            this.lblPath.Name = "lblPath";
            this.lblPath.Text = "委托程序：";
            // 
            // txtPath
            // 
            this.txtPath.Location = new Point(85, 12);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(250, 21);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(341, 11);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(60, 23);
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new EventHandler(btnBrowse_Click);
            // 
            // lblArgument
            // 
            this.lblArgument.AutoSize = true;
            this.lblArgument.Location = new Point(12, 45);
            this.lblArgument.Name = "lblArgument";
            this.lblArgument.Text = "启动参数：";
            // 
            // txtArgument
            // 
            this.txtArgument.Location = new Point(85, 42);
            this.txtArgument.Name = "txtArgument";
            this.txtArgument.Size = new Size(316, 21);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(245, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(326, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            // 
            // ThirdPartyEditor
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(413, 110);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblArgument);
            this.Controls.Add(this.txtArgument);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThirdPartyEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "委托程序设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "委托程序 (*.exe)|*.exe|所有文件 (*.*)|*.*";
                // The file dialog starts at the path already typed, and cancelling it leaves the
                // text box unchanged.
                dialog.FileName = txtPath.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtPath.Text = dialog.FileName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This handler runs before the DialogResult closes the form, and whatever text the
            // boxes hold, empty included, is stored.
            ThirdPartyConfig.Path = txtPath.Text;
            ThirdPartyConfig.Argument = txtArgument.Text;
        }
    }
}
