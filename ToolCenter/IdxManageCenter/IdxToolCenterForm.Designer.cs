namespace ToolCenter.IdxManageCenter
{
    partial class IdxToolCenterForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.idxTabsManage1 = new IdxTabsManage();
            this.SuspendLayout();
            // 
            // idxTabsManage1
            // 
            this.idxTabsManage1.AutoSize = true;
            this.idxTabsManage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.idxTabsManage1.Location = new System.Drawing.Point(0, 0);
            this.idxTabsManage1.Name = "idxTabsManage1";
            this.idxTabsManage1.Size = new System.Drawing.Size(700, 500);
            this.idxTabsManage1.TabIndex = 0;
            // 
            // IdxToolCenterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.idxTabsManage1);
            this.Name = "IdxToolCenterForm";
            this.Text = "指标平台";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IdxToolCenterForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IdxTabsManage idxTabsManage1;
    }
}
