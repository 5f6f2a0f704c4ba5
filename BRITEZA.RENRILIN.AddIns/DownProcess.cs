/*
 * A small fixed dialog with no download logic of its own: its caller moves the bar through Reset
 * and UpdateProcess, and OnFormClosing turns a close by the user into a hide, so the same instance
 * and its subscribers survive between downloads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    /// 下载进度: the dialog exeFileDownloadHelper shows while it downloads. 取消, or closing the
    /// dialog, hides it and raises DownloadCanceled; the helper shows the same dialog again for the
    /// next download.
    /// </summary>
    internal class DownProcess : Form
    {
        private ProgressBar progressBar;
        private Button btnCancel;

        public event EventHandler DownloadCanceled;

        public DownProcess()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(268, 23);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(205, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // DownProcess
            // 
            this.ClientSize = new Size(292, 80);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "正在下载";
            this.ResumeLayout(false);
        }

        public void Reset()
        {
            progressBar.Value = 0;
        }

        /// <summary>
        /// percent must lie in the bar's default range 0 to 100; ProgressBar throws for values
        /// outside Minimum and Maximum.
        /// </summary>
        public void UpdateProcess(int percent)
        {
            progressBar.Value = percent;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Closes for any other reason, such as the application exiting, are let through so the
            // form really closes.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            Hide();
            if (DownloadCanceled != null)
            {
                DownloadCanceled(this, EventArgs.Empty);
            }
        }
    }
}
