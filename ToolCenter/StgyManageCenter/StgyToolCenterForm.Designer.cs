using System.ComponentModel;
using System.Windows.Forms;
 
namespace ToolCenter.StgyManageCenter
{
    public partial class StgyToolCenterForm
    {
        private IContainer components = null;
 
        private StgyTabsManage stgyTabsManage1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.stgyTabsManage1 = new StgyTabsManage();
            this.SuspendLayout();
            // 
            // stgyTabsManage1
            // 
            this.stgyTabsManage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stgyTabsManage1.Location = new System.Drawing.Point(0, 0);
            this.stgyTabsManage1.Name = "stgyTabsManage1";
            this.stgyTabsManage1.Size = new System.Drawing.Size(700, 500);
            this.stgyTabsManage1.TabIndex = 0;
            // 
            // StgyToolCenterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.stgyTabsManage1);
            this.DoubleBuffered = true;
            this.Name = "StgyToolCenterForm";
            this.Text = "选股中心";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StgyToolCenterForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
