/*
 * Shows the configured trading program's path and start argument in two labels, with buttons to
 * start it or open the editor. The labels are read again from ThirdPartyConfig whenever the form
 * becomes visible and after the editor returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    /// 委托程序: shows the trading program set in ThirdPartyConfig, starts it (ThirdPartyConfig.Start
    /// brings it forward when it already runs) and lets it be set through ThirdPartyEditor.
    /// </summary>
    public class RZRQView : Form
    {
        private Label lblPath;
        private Label lblArgument;
        private JBtn btnStart;
        private JBtn btnSetting;

        public RZRQView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both labels have a fixed width with AutoEllipsis, so a long path or argument is cut off
        /// with an ellipsis and does not widen the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPath = new Label();
            this.lblArgument = new Label();
            this.btnStart = new JBtn();
            this.btnSetting = new JBtn();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoEllipsis = true;
            this.lblPath.Location = new Point(12, 15);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(376, 20);
            // 
            // lblArgument
            // 
            this.lblArgument.AutoEllipsis = true;
            this.lblArgument.Location = new Point(12, 40);
            this.lblArgument.Name = "lblArgument";
            this.lblArgument.Size = new Size(376, 20);
            // 
            // btnStart
            // 
            this.btnStart.AutoSize = true;
            this.btnStart.Cursor = Cursors.Hand;
            this.btnStart.Location = new Point(12, 75);
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "启动委托程序";
            this.btnStart.Click += new EventHandler(btnStart_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.AutoSize = true;
            this.btnSetting.Cursor = Cursors.Hand;
            this.btnSetting.Location = new Point(130, 75);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Text = "设置委托程序";
            this.btnSetting.Click += new EventHandler(btnSetting_Click);
            // 
            // RZRQView
            // 
            this.ClientSize = new Size(400, 105);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblArgument);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnSetting);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RZRQView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "委托程序";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The settings may have changed while the window was hidden (Web频道's 委托 edits them too).
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                ShowConfig();
            }
        }

        private void ShowConfig()
        {
            lblPath.Text = "委托程序：" + ThirdPartyConfig.Path;
            lblArgument.Text = "启动参数：" + ThirdPartyConfig.Argument;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            ThirdPartyConfig.Start();
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            using (ThirdPartyEditor editor = new ThirdPartyEditor())
            {
                // Only an OK result refreshes the labels; any other result leaves the text read
                // earlier.
                if (editor.ShowDialog(this) == DialogResult.OK)
                {
                    ShowConfig();
                }
            }
        }
    }
}
