using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToolCenter.StgyManageCenter
{
    /// <summary>
    /// The modal "running" dialog of a back-test. Esc sets Cancel and closes it; the owner closes it
    /// when the run ends. One instance is shown again for every run, so Cancel starts false each time.
    /// </summary>
    public class ProgressBarUC : Form
    {
        public ProgressBarUC()
        {
            Text = "策略评测";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 70);
            Label label = new Label();
            label.Text = "正在评测, 停止评测请按\"Esc\"键";
            label.SetBounds(12, 10, 276, 18);
            ProgressBar bar = new ProgressBar();
            bar.Style = ProgressBarStyle.Marquee;
            bar.SetBounds(12, 36, 276, 20);
            Controls.Add(label);
            Controls.Add(bar);
        }

        /// <summary>True when the user stopped the run with Esc.</summary>
        public bool Cancel { get; private set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                Cancel = false;
            }
            base.OnVisibleChanged(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Cancel = true;
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
