namespace ToolCenter.StgyManageCenter
{
    partial class StgyTestUC
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StgyTestUC));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PnlCtrl = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.LblName = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.RangeTextBox = new System.Windows.Forms.TextBox();
            this.rangeButton = new System.Windows.Forms.Button();
            this.dataTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemSignal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemYield = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.LVCharacter = new System.Windows.Forms.ListView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.Picture = new System.Windows.Forms.PictureBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.BtnRefurbish = new System.Windows.Forms.Button();
            this.BtnStop = new System.Windows.Forms.Button();
            this.StatText = new System.Windows.Forms.RichTextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.PnlCtrl.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picture)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // PnlCtrl
            // 
            this.PnlCtrl.Controls.Add(this.button2);
            this.PnlCtrl.Controls.Add(this.button1);
            this.PnlCtrl.Controls.Add(this.LblName);
            this.PnlCtrl.Controls.Add(this.startButton);
            this.PnlCtrl.Controls.Add(this.button5);
            this.PnlCtrl.Controls.Add(this.label2);
            this.PnlCtrl.Controls.Add(this.dateTimePicker2);
            this.PnlCtrl.Controls.Add(this.dateTimePicker1);
            this.PnlCtrl.Controls.Add(this.RangeTextBox);
            this.PnlCtrl.Controls.Add(this.rangeButton);
            this.PnlCtrl.Controls.Add(this.dataTypeComboBox);
            this.PnlCtrl.Controls.Add(this.label8);
            this.PnlCtrl.Controls.Add(this.label1);
            this.PnlCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlCtrl.Location = new System.Drawing.Point(0, 0);
            this.PnlCtrl.Name = "PnlCtrl";
            this.PnlCtrl.Size = new System.Drawing.Size(602, 77);
            this.PnlCtrl.TabIndex = 31;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(315, 31);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(63, 23);
            this.button1.TabIndex = 52;
            this.button1.TabStop = false;
            this.button1.Text = "导入数据";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // LblName
            // 
            this.LblName.AutoSize = true;
            this.LblName.Location = new System.Drawing.Point(5, 60);
            this.LblName.Name = "LblName";
            this.LblName.Size = new System.Drawing.Size(59, 12);
            this.LblName.TabIndex = 51;
            this.LblName.Text = "评测名称:";
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(246, 32);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(63, 23);
            this.startButton.TabIndex = 36;
            this.startButton.TabStop = false;
            this.startButton.Text = "开始测评";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(377, 31);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(63, 23);
            this.button5.TabIndex = 37;
            this.button5.TabStop = false;
            this.button5.Text = "导出数据";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(223, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 49;
            this.label2.Text = "至";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(246, 5);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(143, 21);
            this.dateTimePicker2.TabIndex = 31;
            this.dateTimePicker2.TabStop = false;
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(74, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(143, 21);
            this.dateTimePicker1.TabIndex = 30;
            this.dateTimePicker1.TabStop = false;
            this.dateTimePicker1.Value = new System.DateTime(2000, 1, 1, 13, 58, 0, 0);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // RangeTextBox
            // 
            this.RangeTextBox.Location = new System.Drawing.Point(75, 32);
            this.RangeTextBox.Name = "RangeTextBox";
            this.RangeTextBox.ReadOnly = true;
            this.RangeTextBox.Size = new System.Drawing.Size(165, 21);
            this.RangeTextBox.TabIndex = 33;
            this.RangeTextBox.TabStop = false;
            this.RangeTextBox.Text = "默认范围(全部A股)";
            // 
            // rangeButton
            // 
            this.rangeButton.Location = new System.Drawing.Point(2, 30);
            this.rangeButton.Name = "rangeButton";
            this.rangeButton.Size = new System.Drawing.Size(69, 23);
            this.rangeButton.TabIndex = 40;
            this.rangeButton.Text = "选择范围";
            this.rangeButton.UseVisualStyleBackColor = true;
            this.rangeButton.Click += new System.EventHandler(this.RangeButton_Click);
            // 
            // dataTypeComboBox
            // 
            this.dataTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataTypeComboBox.FormattingEnabled = true;
            this.dataTypeComboBox.Items.AddRange(new object[] {
            "日线",
            "周线",
            "月线",
            "年线"});
            this.dataTypeComboBox.Location = new System.Drawing.Point(461, 6);
            this.dataTypeComboBox.Name = "dataTypeComboBox";
            this.dataTypeComboBox.Size = new System.Drawing.Size(58, 20);
            this.dataTypeComboBox.TabIndex = 39;
            this.dataTypeComboBox.TabStop = false;
            this.dataTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.dataTypeComboBox_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(396, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 38;
            this.label8.Text = "分析周期:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "测评时间:";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSignal,
            this.MenuItemYield});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            // 
            // MenuItemSignal
            // 
            this.MenuItemSignal.Name = "MenuItemSignal";
            this.MenuItemSignal.Size = new System.Drawing.Size(100, 22);
            this.MenuItemSignal.Text = "图例1";
            this.MenuItemSignal.Click += new System.EventHandler(this.MenuItemSignal_Click);
            // 
            // MenuItemYield
            // 
            this.MenuItemYield.Name = "MenuItemYield";
            this.MenuItemYield.Size = new System.Drawing.Size(100, 22);
            this.MenuItemYield.Text = "图例2";
            this.MenuItemYield.Click += new System.EventHandler(this.MenuItemYield_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.TabCtrl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 77);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(602, 274);
            this.panel2.TabIndex = 32;
            // 
            // TabCtrl
            // 
            this.TabCtrl.Controls.Add(this.tabPage1);
            this.TabCtrl.Controls.Add(this.tabPage2);
            this.TabCtrl.Controls.Add(this.tabPage3);
            this.TabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCtrl.Location = new System.Drawing.Point(0, 0);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(602, 274);
            this.TabCtrl.TabIndex = 32;
            this.TabCtrl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabCtrl_Selecting);
            this.TabCtrl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabCtrl_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.LVCharacter);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(594, 249);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "策略特征";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // LVCharacter
            // 
            this.LVCharacter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LVCharacter.Location = new System.Drawing.Point(3, 3);
            this.LVCharacter.Name = "LVCharacter";
            this.LVCharacter.Size = new System.Drawing.Size(588, 243);
            this.LVCharacter.TabIndex = 0;
            this.LVCharacter.UseCompatibleStateImageBehavior = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.Picture);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(594, 249);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "信号分布";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // Picture
            // 
            this.Picture.BackColor = System.Drawing.SystemColors.Window;
            this.Picture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Picture.Location = new System.Drawing.Point(3, 3);
            this.Picture.Name = "Picture";
            this.Picture.Size = new System.Drawing.Size(588, 243);
            this.Picture.TabIndex = 32;
            this.Picture.TabStop = false;
            this.Picture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Picture_MouseMove);
            this.Picture.Resize += new System.EventHandler(this.Picture_Resize);
            this.Picture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Picture_MouseDown);
            this.Picture.Paint += new System.Windows.Forms.PaintEventHandler(this.Picture_Paint);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.StatText);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(594, 249);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "统计列表";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.BtnRefurbish);
            this.panel3.Controls.Add(this.BtnStop);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 223);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(594, 26);
            this.panel3.TabIndex = 3;
            // 
            // BtnRefurbish
            // 
            this.BtnRefurbish.Location = new System.Drawing.Point(3, 2);
            this.BtnRefurbish.Name = "BtnRefurbish";
            this.BtnRefurbish.Size = new System.Drawing.Size(75, 23);
            this.BtnRefurbish.TabIndex = 1;
            this.BtnRefurbish.Text = "读取数据";
            this.BtnRefurbish.UseVisualStyleBackColor = true;
            this.BtnRefurbish.Click += new System.EventHandler(this.BtnRefurbish_Click);
            // 
            // BtnStop
            // 
            this.BtnStop.Location = new System.Drawing.Point(79, 2);
            this.BtnStop.Name = "BtnStop";
            this.BtnStop.Size = new System.Drawing.Size(63, 23);
            this.BtnStop.TabIndex = 0;
            this.BtnStop.Text = "停止显示";
            this.BtnStop.UseVisualStyleBackColor = true;
            this.BtnStop.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // StatText
            // 
            this.StatText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatText.Location = new System.Drawing.Point(0, 0);
            this.StatText.Name = "StatText";
            this.StatText.Size = new System.Drawing.Size(594, 249);
            this.StatText.TabIndex = 2;
            this.StatText.Text = "";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(446, 31);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 53;
            this.button2.Text = "导出文本";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // StgyTestUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.PnlCtrl);
            this.Name = "StgyTestUC";
            this.Size = new System.Drawing.Size(602, 351);
            this.Load += new System.EventHandler(this.StgyTestUC_Load);
            this.Leave += new System.EventHandler(this.StgyTestUC_Leave);
            this.PnlCtrl.ResumeLayout(false);
            this.PnlCtrl.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Picture)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel PnlCtrl;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.TextBox RangeTextBox;
        private System.Windows.Forms.Button rangeButton;
        private System.Windows.Forms.ComboBox dataTypeComboBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSignal;
        private System.Windows.Forms.ToolStripMenuItem MenuItemYield;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.PictureBox Picture;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ListView LVCharacter;
        private System.Windows.Forms.Label LblName;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RichTextBox StatText;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button BtnStop;
        private System.Windows.Forms.Button BtnRefurbish;
        private System.Windows.Forms.Button button2;
    }
}
