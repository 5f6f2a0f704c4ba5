namespace ToolCenter.IdxManageCenter
{
    partial class StatisticCalcCenterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statisticIndexListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.closeButton = new System.Windows.Forms.Button();
            this.clearDataButton = new System.Windows.Forms.Button();
            this.calcAllButton = new System.Windows.Forms.Button();
            this.calcButton = new System.Windows.Forms.Button();
            this.exeTimer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statisticIndexListView
            // 
            this.statisticIndexListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.statisticIndexListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statisticIndexListView.FullRowSelect = true;
            this.statisticIndexListView.GridLines = true;
            this.statisticIndexListView.HideSelection = false;
            this.statisticIndexListView.Location = new System.Drawing.Point(0, 0);
            this.statisticIndexListView.Name = "statisticIndexListView";
            this.statisticIndexListView.Size = new System.Drawing.Size(696, 305);
            this.statisticIndexListView.TabIndex = 2;
            this.statisticIndexListView.UseCompatibleStateImageBehavior = false;
            this.statisticIndexListView.View = System.Windows.Forms.View.Details;
            this.statisticIndexListView.SelectedIndexChanged += new System.EventHandler(this.statisticIndexListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 215;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "注释";
            this.columnHeader2.Width = 324;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "最后计算时间";
            this.columnHeader3.Width = 148;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.statisticIndexListView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.progressBar1);
            this.splitContainer1.Panel2.Controls.Add(this.closeButton);
            this.splitContainer1.Panel2.Controls.Add(this.clearDataButton);
            this.splitContainer1.Panel2.Controls.Add(this.calcAllButton);
            this.splitContainer1.Panel2.Controls.Add(this.calcButton);
            this.splitContainer1.Size = new System.Drawing.Size(696, 382);
            this.splitContainer1.SplitterDistance = 305;
            this.splitContainer1.TabIndex = 3;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 38);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(268, 23);
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(598, 38);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "关闭";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // clearDataButton
            // 
            this.clearDataButton.Location = new System.Drawing.Point(517, 38);
            this.clearDataButton.Name = "clearDataButton";
            this.clearDataButton.Size = new System.Drawing.Size(75, 23);
            this.clearDataButton.TabIndex = 2;
            this.clearDataButton.Text = "清空数据";
            this.clearDataButton.UseVisualStyleBackColor = true;
            this.clearDataButton.Click += new System.EventHandler(this.clearDataButton_Click);
            // 
            // calcAllButton
            // 
            this.calcAllButton.Location = new System.Drawing.Point(324, 38);
            this.calcAllButton.Name = "calcAllButton";
            this.calcAllButton.Size = new System.Drawing.Size(75, 23);
            this.calcAllButton.TabIndex = 1;
            this.calcAllButton.Text = "全部计算";
            this.calcAllButton.UseVisualStyleBackColor = true;
            this.calcAllButton.Click += new System.EventHandler(this.calcAllButton_Click);
            // 
            // calcButton
            // 
            this.calcButton.Location = new System.Drawing.Point(436, 38);
            this.calcButton.Name = "calcButton";
            this.calcButton.Size = new System.Drawing.Size(75, 23);
            this.calcButton.TabIndex = 0;
            this.calcButton.Text = "计算";
            this.calcButton.UseVisualStyleBackColor = true;
            this.calcButton.Click += new System.EventHandler(this.calcButton_Click);
            // 
            // exeTimer
            // 
            this.exeTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // StatisticCalcCenterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 382);
            this.Controls.Add(this.splitContainer1);
            this.Name = "StatisticCalcCenterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "横向指标计算中心";
            this.Load += new System.EventHandler(this.StatisticCalcCenterForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StatisticCalcCenterForm_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView statisticIndexListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button clearDataButton;
        private System.Windows.Forms.Button calcAllButton;
        private System.Windows.Forms.Button calcButton;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer exeTimer;


    }
}
