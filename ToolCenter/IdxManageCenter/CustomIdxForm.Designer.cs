namespace ToolCenter.IdxManageCenter
{
    partial class CustomIdxForm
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
            this.idxOutsideUC1 = new IdxOutsideUC();
            this.SuspendLayout();
            // 
            // idxOutsideUC1
            // 
            this.idxOutsideUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.idxOutsideUC1.EditOrNew_OkOrNot = false;
            this.idxOutsideUC1.Location = new System.Drawing.Point(0, 0);
            this.idxOutsideUC1.Name = "idxOutsideUC1";
            this.idxOutsideUC1.Size = new System.Drawing.Size(581, 466);
            this.idxOutsideUC1.TabIndex = 0;
            // 
            // CustomIdxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 466);
            this.Controls.Add(this.idxOutsideUC1);
            this.Name = "CustomIdxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "外部指标";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CustomIdxForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomIdxForm_FormClosing);
            this.ResumeLayout(false);
        }

        private IdxOutsideUC idxOutsideUC1;
    }
}
