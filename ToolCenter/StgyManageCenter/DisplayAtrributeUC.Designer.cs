namespace ToolCenter.StgyManageCenter
{
    partial class DisplayAtrributeUC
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayAtrributeUC));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.posGroupBox = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.showGroupBox = new System.Windows.Forms.GroupBox();
            this.commentTextBox = new System.Windows.Forms.RichTextBox();
            this.colorComboBox2 = new ToolCenter.Common.ColorComboBox();
            this.iconButton36 = new System.Windows.Forms.Button();
            this.iconButton35 = new System.Windows.Forms.Button();
            this.iconButton34 = new System.Windows.Forms.Button();
            this.iconButton33 = new System.Windows.Forms.Button();
            this.iconButton32 = new System.Windows.Forms.Button();
            this.iconButton31 = new System.Windows.Forms.Button();
            this.iconButton30 = new System.Windows.Forms.Button();
            this.iconButton29 = new System.Windows.Forms.Button();
            this.iconButton28 = new System.Windows.Forms.Button();
            this.iconButton27 = new System.Windows.Forms.Button();
            this.iconButton26 = new System.Windows.Forms.Button();
            this.iconButton25 = new System.Windows.Forms.Button();
            this.iconButton24 = new System.Windows.Forms.Button();
            this.iconButton23 = new System.Windows.Forms.Button();
            this.iconButton22 = new System.Windows.Forms.Button();
            this.iconButton21 = new System.Windows.Forms.Button();
            this.iconButton20 = new System.Windows.Forms.Button();
            this.iconButton19 = new System.Windows.Forms.Button();
            this.iconButton18 = new System.Windows.Forms.Button();
            this.iconButton17 = new System.Windows.Forms.Button();
            this.iconButton16 = new System.Windows.Forms.Button();
            this.iconButton15 = new System.Windows.Forms.Button();
            this.iconButton14 = new System.Windows.Forms.Button();
            this.iconButton13 = new System.Windows.Forms.Button();
            this.iconButton12 = new System.Windows.Forms.Button();
            this.iconButton11 = new System.Windows.Forms.Button();
            this.iconButton10 = new System.Windows.Forms.Button();
            this.iconButton9 = new System.Windows.Forms.Button();
            this.iconButton8 = new System.Windows.Forms.Button();
            this.iconButton7 = new System.Windows.Forms.Button();
            this.iconButton6 = new System.Windows.Forms.Button();
            this.iconButton5 = new System.Windows.Forms.Button();
            this.iconButton4 = new System.Windows.Forms.Button();
            this.iconButton3 = new System.Windows.Forms.Button();
            this.iconButton2 = new System.Windows.Forms.Button();
            this.iconButton1 = new System.Windows.Forms.Button();
            this.colorComboBox1 = new ToolCenter.Common.ColorComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.showIconCheckBox = new System.Windows.Forms.CheckBox();
            this.RecoverToDefButton = new System.Windows.Forms.Button();
            this.ConfirmButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.posGroupBox.SuspendLayout();
            this.panel4.SuspendLayout();
            this.showGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "左侧所选策略";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "成立",
            "不成立"});
            this.comboBox1.Location = new System.Drawing.Point(92, 21);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(68, 20);
            this.comboBox1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(164, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "时:";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(11, 56);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(95, 16);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "显示策略提示";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(112, 56);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(107, 16);
            this.radioButton2.TabIndex = 4;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "不显示策略提示";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Location = new System.Drawing.Point(8, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(222, 97);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.posGroupBox);
            this.panel2.Location = new System.Drawing.Point(236, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(277, 97);
            this.panel2.TabIndex = 7;
            // 
            // posGroupBox
            // 
            this.posGroupBox.Controls.Add(this.radioButton3);
            this.posGroupBox.Controls.Add(this.radioButton6);
            this.posGroupBox.Controls.Add(this.radioButton4);
            this.posGroupBox.Controls.Add(this.radioButton5);
            this.posGroupBox.Location = new System.Drawing.Point(9, 21);
            this.posGroupBox.Name = "posGroupBox";
            this.posGroupBox.Size = new System.Drawing.Size(258, 73);
            this.posGroupBox.TabIndex = 5;
            this.posGroupBox.TabStop = false;
            this.posGroupBox.Text = "图标显示位置";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(25, 20);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(65, 16);
            this.radioButton3.TabIndex = 1;
            this.radioButton3.Text = "K线上方";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.ShowPosRadioButton_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(140, 42);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(89, 16);
            this.radioButton6.TabIndex = 4;
            this.radioButton6.Text = "K线窗口下方";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.ShowPosRadioButton_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Checked = true;
            this.radioButton4.Location = new System.Drawing.Point(140, 20);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(65, 16);
            this.radioButton4.TabIndex = 2;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "K线下方";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.ShowPosRadioButton_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(25, 42);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(89, 16);
            this.radioButton5.TabIndex = 3;
            this.radioButton5.Text = "K线窗口上方";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.ShowPosRadioButton_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.showGroupBox);
            this.panel4.Controls.Add(this.RecoverToDefButton);
            this.panel4.Controls.Add(this.ConfirmButton);
            this.panel4.Location = new System.Drawing.Point(8, 106);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(505, 326);
            this.panel4.TabIndex = 9;
            // 
            // showGroupBox
            // 
            this.showGroupBox.Controls.Add(this.commentTextBox);
            this.showGroupBox.Controls.Add(this.colorComboBox2);
            this.showGroupBox.Controls.Add(this.iconButton36);
            this.showGroupBox.Controls.Add(this.iconButton35);
            this.showGroupBox.Controls.Add(this.iconButton34);
            this.showGroupBox.Controls.Add(this.iconButton33);
            this.showGroupBox.Controls.Add(this.iconButton32);
            this.showGroupBox.Controls.Add(this.iconButton31);
            this.showGroupBox.Controls.Add(this.iconButton30);
            this.showGroupBox.Controls.Add(this.iconButton29);
            this.showGroupBox.Controls.Add(this.iconButton28);
            this.showGroupBox.Controls.Add(this.iconButton27);
            this.showGroupBox.Controls.Add(this.iconButton26);
            this.showGroupBox.Controls.Add(this.iconButton25);
            this.showGroupBox.Controls.Add(this.iconButton24);
            this.showGroupBox.Controls.Add(this.iconButton23);
            this.showGroupBox.Controls.Add(this.iconButton22);
            this.showGroupBox.Controls.Add(this.iconButton21);
            this.showGroupBox.Controls.Add(this.iconButton20);
            this.showGroupBox.Controls.Add(this.iconButton19);
            this.showGroupBox.Controls.Add(this.iconButton18);
            this.showGroupBox.Controls.Add(this.iconButton17);
            this.showGroupBox.Controls.Add(this.iconButton16);
            this.showGroupBox.Controls.Add(this.iconButton15);
            this.showGroupBox.Controls.Add(this.iconButton14);
            this.showGroupBox.Controls.Add(this.iconButton13);
            this.showGroupBox.Controls.Add(this.iconButton12);
            this.showGroupBox.Controls.Add(this.iconButton11);
            this.showGroupBox.Controls.Add(this.iconButton10);
            this.showGroupBox.Controls.Add(this.iconButton9);
            this.showGroupBox.Controls.Add(this.iconButton8);
            this.showGroupBox.Controls.Add(this.iconButton7);
            this.showGroupBox.Controls.Add(this.iconButton6);
            this.showGroupBox.Controls.Add(this.iconButton5);
            this.showGroupBox.Controls.Add(this.iconButton4);
            this.showGroupBox.Controls.Add(this.iconButton3);
            this.showGroupBox.Controls.Add(this.iconButton2);
            this.showGroupBox.Controls.Add(this.iconButton1);
            this.showGroupBox.Controls.Add(this.colorComboBox1);
            this.showGroupBox.Controls.Add(this.pictureBox1);
            this.showGroupBox.Controls.Add(this.checkBox1);
            this.showGroupBox.Controls.Add(this.showIconCheckBox);
            this.showGroupBox.Location = new System.Drawing.Point(11, 0);
            this.showGroupBox.Name = "showGroupBox";
            this.showGroupBox.Size = new System.Drawing.Size(484, 268);
            this.showGroupBox.TabIndex = 24;
            this.showGroupBox.TabStop = false;
            this.showGroupBox.Text = "显示内容";
            // 
            // commentTextBox
            // 
            this.commentTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.commentTextBox.Location = new System.Drawing.Point(18, 43);
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.ReadOnly = true;
            this.commentTextBox.Enabled = true;
            this.commentTextBox.Size = new System.Drawing.Size(190, 191);
            this.commentTextBox.TabIndex = 61;
            this.commentTextBox.Text = "";
            // 
            // colorComboBox2
            // 
            this.colorComboBox2.Extended = false;
            this.colorComboBox2.Location = new System.Drawing.Point(96, 17);
            this.colorComboBox2.Name = "colorComboBox2";
            this.colorComboBox2.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox2.Size = new System.Drawing.Size(48, 21);
            this.colorComboBox2.TabIndex = 60;
            this.colorComboBox2.ColorChanged += new ToolCenter.Common.ColorChangedHandler(this.colorComboBox2_ColorChanged);
            // 
            // iconButton36
            // 
            this.iconButton36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton36.Image = ((System.Drawing.Image)(resources.GetObject("iconButton36.Image")));
            this.iconButton36.Location = new System.Drawing.Point(381, 202);
            this.iconButton36.Name = "iconButton36";
            this.iconButton36.Size = new System.Drawing.Size(31, 32);
            this.iconButton36.TabIndex = 59;
            this.iconButton36.Tag = 36;
            this.iconButton36.UseVisualStyleBackColor = true;
            this.iconButton36.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton35
            // 
            this.iconButton35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton35.Image = ((System.Drawing.Image)(resources.GetObject("iconButton35.Image")));
            this.iconButton35.Location = new System.Drawing.Point(350, 202);
            this.iconButton35.Name = "iconButton35";
            this.iconButton35.Size = new System.Drawing.Size(31, 32);
            this.iconButton35.TabIndex = 58;
            this.iconButton35.Tag = 35;
            this.iconButton35.UseVisualStyleBackColor = true;
            this.iconButton35.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton34
            // 
            this.iconButton34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton34.Image = ((System.Drawing.Image)(resources.GetObject("iconButton34.Image")));
            this.iconButton34.Location = new System.Drawing.Point(319, 202);
            this.iconButton34.Name = "iconButton34";
            this.iconButton34.Size = new System.Drawing.Size(31, 32);
            this.iconButton34.TabIndex = 57;
            this.iconButton34.Tag = 34;
            this.iconButton34.UseVisualStyleBackColor = true;
            this.iconButton34.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton33
            // 
            this.iconButton33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton33.Image = ((System.Drawing.Image)(resources.GetObject("iconButton33.Image")));
            this.iconButton33.Location = new System.Drawing.Point(288, 202);
            this.iconButton33.Name = "iconButton33";
            this.iconButton33.Size = new System.Drawing.Size(31, 32);
            this.iconButton33.TabIndex = 56;
            this.iconButton33.Tag = 33;
            this.iconButton33.UseVisualStyleBackColor = true;
            this.iconButton33.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton32
            // 
            this.iconButton32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton32.Image = ((System.Drawing.Image)(resources.GetObject("iconButton32.Image")));
            this.iconButton32.Location = new System.Drawing.Point(257, 202);
            this.iconButton32.Name = "iconButton32";
            this.iconButton32.Size = new System.Drawing.Size(31, 32);
            this.iconButton32.TabIndex = 55;
            this.iconButton32.Tag = 32;
            this.iconButton32.UseVisualStyleBackColor = true;
            this.iconButton32.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton31
            // 
            this.iconButton31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton31.Image = ((System.Drawing.Image)(resources.GetObject("iconButton31.Image")));
            this.iconButton31.Location = new System.Drawing.Point(226, 202);
            this.iconButton31.Name = "iconButton31";
            this.iconButton31.Size = new System.Drawing.Size(31, 32);
            this.iconButton31.TabIndex = 54;
            this.iconButton31.Tag = 31;
            this.iconButton31.UseVisualStyleBackColor = true;
            this.iconButton31.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton30
            // 
            this.iconButton30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton30.Image = ((System.Drawing.Image)(resources.GetObject("iconButton30.Image")));
            this.iconButton30.Location = new System.Drawing.Point(381, 170);
            this.iconButton30.Name = "iconButton30";
            this.iconButton30.Size = new System.Drawing.Size(31, 32);
            this.iconButton30.TabIndex = 53;
            this.iconButton30.Tag = 30;
            this.iconButton30.UseVisualStyleBackColor = true;
            this.iconButton30.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton29
            // 
            this.iconButton29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton29.Image = ((System.Drawing.Image)(resources.GetObject("iconButton29.Image")));
            this.iconButton29.Location = new System.Drawing.Point(350, 170);
            this.iconButton29.Name = "iconButton29";
            this.iconButton29.Size = new System.Drawing.Size(31, 32);
            this.iconButton29.TabIndex = 52;
            this.iconButton29.Tag = 29;
            this.iconButton29.UseVisualStyleBackColor = true;
            this.iconButton29.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton28
            // 
            this.iconButton28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton28.Image = ((System.Drawing.Image)(resources.GetObject("iconButton28.Image")));
            this.iconButton28.Location = new System.Drawing.Point(319, 170);
            this.iconButton28.Name = "iconButton28";
            this.iconButton28.Size = new System.Drawing.Size(31, 32);
            this.iconButton28.TabIndex = 51;
            this.iconButton28.Tag = 28;
            this.iconButton28.UseVisualStyleBackColor = true;
            this.iconButton28.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton27
            // 
            this.iconButton27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton27.Image = ((System.Drawing.Image)(resources.GetObject("iconButton27.Image")));
            this.iconButton27.Location = new System.Drawing.Point(288, 170);
            this.iconButton27.Name = "iconButton27";
            this.iconButton27.Size = new System.Drawing.Size(31, 32);
            this.iconButton27.TabIndex = 50;
            this.iconButton27.Tag = 27;
            this.iconButton27.UseVisualStyleBackColor = true;
            this.iconButton27.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton26
            // 
            this.iconButton26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton26.Image = ((System.Drawing.Image)(resources.GetObject("iconButton26.Image")));
            this.iconButton26.Location = new System.Drawing.Point(257, 170);
            this.iconButton26.Name = "iconButton26";
            this.iconButton26.Size = new System.Drawing.Size(31, 32);
            this.iconButton26.TabIndex = 49;
            this.iconButton26.Tag = 26;
            this.iconButton26.UseVisualStyleBackColor = true;
            this.iconButton26.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton25
            // 
            this.iconButton25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton25.Image = ((System.Drawing.Image)(resources.GetObject("iconButton25.Image")));
            this.iconButton25.Location = new System.Drawing.Point(226, 170);
            this.iconButton25.Name = "iconButton25";
            this.iconButton25.Size = new System.Drawing.Size(31, 32);
            this.iconButton25.TabIndex = 48;
            this.iconButton25.Tag = 25;
            this.iconButton25.UseVisualStyleBackColor = true;
            this.iconButton25.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton24
            // 
            this.iconButton24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton24.Image = ((System.Drawing.Image)(resources.GetObject("iconButton24.Image")));
            this.iconButton24.Location = new System.Drawing.Point(381, 138);
            this.iconButton24.Name = "iconButton24";
            this.iconButton24.Size = new System.Drawing.Size(31, 32);
            this.iconButton24.TabIndex = 47;
            this.iconButton24.Tag = 24;
            this.iconButton24.UseVisualStyleBackColor = true;
            this.iconButton24.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton23
            // 
            this.iconButton23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton23.Image = ((System.Drawing.Image)(resources.GetObject("iconButton23.Image")));
            this.iconButton23.Location = new System.Drawing.Point(350, 138);
            this.iconButton23.Name = "iconButton23";
            this.iconButton23.Size = new System.Drawing.Size(31, 32);
            this.iconButton23.TabIndex = 46;
            this.iconButton23.Tag = 23;
            this.iconButton23.UseVisualStyleBackColor = true;
            this.iconButton23.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton22
            // 
            this.iconButton22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton22.Image = ((System.Drawing.Image)(resources.GetObject("iconButton22.Image")));
            this.iconButton22.Location = new System.Drawing.Point(319, 138);
            this.iconButton22.Name = "iconButton22";
            this.iconButton22.Size = new System.Drawing.Size(31, 32);
            this.iconButton22.TabIndex = 45;
            this.iconButton22.Tag = 22;
            this.iconButton22.UseVisualStyleBackColor = true;
            this.iconButton22.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton21
            // 
            this.iconButton21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton21.Image = ((System.Drawing.Image)(resources.GetObject("iconButton21.Image")));
            this.iconButton21.Location = new System.Drawing.Point(288, 138);
            this.iconButton21.Name = "iconButton21";
            this.iconButton21.Size = new System.Drawing.Size(31, 32);
            this.iconButton21.TabIndex = 44;
            this.iconButton21.Tag = 21;
            this.iconButton21.UseVisualStyleBackColor = true;
            this.iconButton21.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton20
            // 
            this.iconButton20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton20.Image = ((System.Drawing.Image)(resources.GetObject("iconButton20.Image")));
            this.iconButton20.Location = new System.Drawing.Point(257, 138);
            this.iconButton20.Name = "iconButton20";
            this.iconButton20.Size = new System.Drawing.Size(31, 32);
            this.iconButton20.TabIndex = 43;
            this.iconButton20.Tag = 20;
            this.iconButton20.UseVisualStyleBackColor = true;
            this.iconButton20.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton19
            // 
            this.iconButton19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton19.Image = ((System.Drawing.Image)(resources.GetObject("iconButton19.Image")));
            this.iconButton19.Location = new System.Drawing.Point(226, 138);
            this.iconButton19.Name = "iconButton19";
            this.iconButton19.Size = new System.Drawing.Size(31, 32);
            this.iconButton19.TabIndex = 42;
            this.iconButton19.Tag = 19;
            this.iconButton19.UseVisualStyleBackColor = true;
            this.iconButton19.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton18
            // 
            this.iconButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton18.Image = ((System.Drawing.Image)(resources.GetObject("iconButton18.Image")));
            this.iconButton18.Location = new System.Drawing.Point(381, 106);
            this.iconButton18.Name = "iconButton18";
            this.iconButton18.Size = new System.Drawing.Size(31, 32);
            this.iconButton18.TabIndex = 41;
            this.iconButton18.Tag = 18;
            this.iconButton18.UseVisualStyleBackColor = true;
            this.iconButton18.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton17
            // 
            this.iconButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton17.Image = ((System.Drawing.Image)(resources.GetObject("iconButton17.Image")));
            this.iconButton17.Location = new System.Drawing.Point(350, 106);
            this.iconButton17.Name = "iconButton17";
            this.iconButton17.Size = new System.Drawing.Size(31, 32);
            this.iconButton17.TabIndex = 40;
            this.iconButton17.Tag = 17;
            this.iconButton17.UseVisualStyleBackColor = true;
            this.iconButton17.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton16
            // 
            this.iconButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton16.Image = ((System.Drawing.Image)(resources.GetObject("iconButton16.Image")));
            this.iconButton16.Location = new System.Drawing.Point(319, 106);
            this.iconButton16.Name = "iconButton16";
            this.iconButton16.Size = new System.Drawing.Size(31, 32);
            this.iconButton16.TabIndex = 39;
            this.iconButton16.Tag = 16;
            this.iconButton16.UseVisualStyleBackColor = true;
            this.iconButton16.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton15
            // 
            this.iconButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton15.Image = ((System.Drawing.Image)(resources.GetObject("iconButton15.Image")));
            this.iconButton15.Location = new System.Drawing.Point(288, 106);
            this.iconButton15.Name = "iconButton15";
            this.iconButton15.Size = new System.Drawing.Size(31, 32);
            this.iconButton15.TabIndex = 38;
            this.iconButton15.Tag = 15;
            this.iconButton15.UseVisualStyleBackColor = true;
            this.iconButton15.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton14
            // 
            this.iconButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton14.Image = ((System.Drawing.Image)(resources.GetObject("iconButton14.Image")));
            this.iconButton14.Location = new System.Drawing.Point(257, 106);
            this.iconButton14.Name = "iconButton14";
            this.iconButton14.Size = new System.Drawing.Size(31, 32);
            this.iconButton14.TabIndex = 37;
            this.iconButton14.Tag = 14;
            this.iconButton14.UseVisualStyleBackColor = true;
            this.iconButton14.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton13
            // 
            this.iconButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton13.Image = ((System.Drawing.Image)(resources.GetObject("iconButton13.Image")));
            this.iconButton13.Location = new System.Drawing.Point(226, 106);
            this.iconButton13.Name = "iconButton13";
            this.iconButton13.Size = new System.Drawing.Size(31, 32);
            this.iconButton13.TabIndex = 36;
            this.iconButton13.Tag = 13;
            this.iconButton13.UseVisualStyleBackColor = true;
            this.iconButton13.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton12
            // 
            this.iconButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton12.Image = ((System.Drawing.Image)(resources.GetObject("iconButton12.Image")));
            this.iconButton12.Location = new System.Drawing.Point(381, 74);
            this.iconButton12.Name = "iconButton12";
            this.iconButton12.Size = new System.Drawing.Size(31, 32);
            this.iconButton12.TabIndex = 35;
            this.iconButton12.Tag = 12;
            this.iconButton12.UseVisualStyleBackColor = true;
            this.iconButton12.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton11
            // 
            this.iconButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton11.Image = ((System.Drawing.Image)(resources.GetObject("iconButton11.Image")));
            this.iconButton11.Location = new System.Drawing.Point(350, 74);
            this.iconButton11.Name = "iconButton11";
            this.iconButton11.Size = new System.Drawing.Size(31, 32);
            this.iconButton11.TabIndex = 34;
            this.iconButton11.Tag = 11;
            this.iconButton11.UseVisualStyleBackColor = true;
            this.iconButton11.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton10
            // 
            this.iconButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton10.Image = ((System.Drawing.Image)(resources.GetObject("iconButton10.Image")));
            this.iconButton10.Location = new System.Drawing.Point(319, 74);
            this.iconButton10.Name = "iconButton10";
            this.iconButton10.Size = new System.Drawing.Size(31, 32);
            this.iconButton10.TabIndex = 33;
            this.iconButton10.Tag = 10;
            this.iconButton10.UseVisualStyleBackColor = true;
            this.iconButton10.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton9
            // 
            this.iconButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton9.Image = ((System.Drawing.Image)(resources.GetObject("iconButton9.Image")));
            this.iconButton9.Location = new System.Drawing.Point(288, 74);
            this.iconButton9.Name = "iconButton9";
            this.iconButton9.Size = new System.Drawing.Size(31, 32);
            this.iconButton9.TabIndex = 32;
            this.iconButton9.Tag = 9;
            this.iconButton9.UseVisualStyleBackColor = true;
            this.iconButton9.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton8
            // 
            this.iconButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton8.Image = ((System.Drawing.Image)(resources.GetObject("iconButton8.Image")));
            this.iconButton8.Location = new System.Drawing.Point(257, 74);
            this.iconButton8.Name = "iconButton8";
            this.iconButton8.Size = new System.Drawing.Size(31, 32);
            this.iconButton8.TabIndex = 31;
            this.iconButton8.Tag = 8;
            this.iconButton8.UseVisualStyleBackColor = true;
            this.iconButton8.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton7
            // 
            this.iconButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton7.Image = ((System.Drawing.Image)(resources.GetObject("iconButton7.Image")));
            this.iconButton7.Location = new System.Drawing.Point(226, 74);
            this.iconButton7.Name = "iconButton7";
            this.iconButton7.Size = new System.Drawing.Size(31, 32);
            this.iconButton7.TabIndex = 30;
            this.iconButton7.Tag = 7;
            this.iconButton7.UseVisualStyleBackColor = true;
            this.iconButton7.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton6
            // 
            this.iconButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton6.Image = ((System.Drawing.Image)(resources.GetObject("iconButton6.Image")));
            this.iconButton6.Location = new System.Drawing.Point(381, 42);
            this.iconButton6.Name = "iconButton6";
            this.iconButton6.Size = new System.Drawing.Size(31, 32);
            this.iconButton6.TabIndex = 29;
            this.iconButton6.Tag = 6;
            this.iconButton6.UseVisualStyleBackColor = true;
            this.iconButton6.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton5
            // 
            this.iconButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton5.Image = ((System.Drawing.Image)(resources.GetObject("iconButton5.Image")));
            this.iconButton5.Location = new System.Drawing.Point(350, 42);
            this.iconButton5.Name = "iconButton5";
            this.iconButton5.Size = new System.Drawing.Size(31, 32);
            this.iconButton5.TabIndex = 28;
            this.iconButton5.Tag = 5;
            this.iconButton5.UseVisualStyleBackColor = true;
            this.iconButton5.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton4
            // 
            this.iconButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton4.Image = ((System.Drawing.Image)(resources.GetObject("iconButton4.Image")));
            this.iconButton4.Location = new System.Drawing.Point(319, 42);
            this.iconButton4.Name = "iconButton4";
            this.iconButton4.Size = new System.Drawing.Size(31, 32);
            this.iconButton4.TabIndex = 27;
            this.iconButton4.Tag = 4;
            this.iconButton4.UseVisualStyleBackColor = true;
            this.iconButton4.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton3
            // 
            this.iconButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton3.Image = ((System.Drawing.Image)(resources.GetObject("iconButton3.Image")));
            this.iconButton3.Location = new System.Drawing.Point(288, 42);
            this.iconButton3.Name = "iconButton3";
            this.iconButton3.Size = new System.Drawing.Size(31, 32);
            this.iconButton3.TabIndex = 26;
            this.iconButton3.Tag = 3;
            this.iconButton3.UseVisualStyleBackColor = true;
            this.iconButton3.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton2
            // 
            this.iconButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton2.Image = ((System.Drawing.Image)(resources.GetObject("iconButton2.Image")));
            this.iconButton2.Location = new System.Drawing.Point(257, 42);
            this.iconButton2.Name = "iconButton2";
            this.iconButton2.Size = new System.Drawing.Size(31, 32);
            this.iconButton2.TabIndex = 25;
            this.iconButton2.Tag = 2;
            this.iconButton2.UseVisualStyleBackColor = true;
            this.iconButton2.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // iconButton1
            // 
            this.iconButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.iconButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButton1.Image = ((System.Drawing.Image)(resources.GetObject("iconButton1.Image")));
            this.iconButton1.Location = new System.Drawing.Point(226, 42);
            this.iconButton1.Name = "iconButton1";
            this.iconButton1.Size = new System.Drawing.Size(31, 32);
            this.iconButton1.TabIndex = 24;
            this.iconButton1.Tag = 1;
            this.iconButton1.UseVisualStyleBackColor = true;
            this.iconButton1.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // colorComboBox1
            // 
            this.colorComboBox1.Extended = false;
            this.colorComboBox1.Location = new System.Drawing.Point(304, 17);
            this.colorComboBox1.Name = "colorComboBox1";
            this.colorComboBox1.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBox1.Size = new System.Drawing.Size(48, 21);
            this.colorComboBox1.TabIndex = 21;
            this.colorComboBox1.Visible = false;
            this.colorComboBox1.ColorChanged += new ToolCenter.Common.ColorChangedHandler(this.colorComboBox1_ColorChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(418, 106);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(49, 52);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(18, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "策略备注";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // showIconCheckBox
            // 
            this.showIconCheckBox.AutoSize = true;
            this.showIconCheckBox.Location = new System.Drawing.Point(226, 20);
            this.showIconCheckBox.Name = "showIconCheckBox";
            this.showIconCheckBox.Size = new System.Drawing.Size(72, 16);
            this.showIconCheckBox.TabIndex = 2;
            this.showIconCheckBox.Text = "彩色图标";
            this.showIconCheckBox.UseVisualStyleBackColor = true;
            this.showIconCheckBox.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // RecoverToDefButton
            // 
            this.RecoverToDefButton.Location = new System.Drawing.Point(361, 284);
            this.RecoverToDefButton.Name = "RecoverToDefButton";
            this.RecoverToDefButton.Size = new System.Drawing.Size(90, 23);
            this.RecoverToDefButton.TabIndex = 5;
            this.RecoverToDefButton.Text = "恢复默认设置";
            this.RecoverToDefButton.UseVisualStyleBackColor = true;
            this.RecoverToDefButton.Click += new System.EventHandler(this.RecoverToDefButton_Click);
            // 
            // ConfirmButton
            // 
            this.ConfirmButton.Location = new System.Drawing.Point(256, 284);
            this.ConfirmButton.Name = "ConfirmButton";
            this.ConfirmButton.Size = new System.Drawing.Size(75, 23);
            this.ConfirmButton.TabIndex = 4;
            this.ConfirmButton.Text = "确定";
            this.ConfirmButton.UseVisualStyleBackColor = true;
            this.ConfirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DisplayAtrributeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DisplayAtrributeUC";
            this.Size = new System.Drawing.Size(520, 445);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.posGroupBox.ResumeLayout(false);
            this.posGroupBox.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.showGroupBox.ResumeLayout(false);
            this.showGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox showIconCheckBox;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button RecoverToDefButton;
        private System.Windows.Forms.Button ConfirmButton;
        private System.Windows.Forms.ImageList imageList1;
        private ToolCenter.Common.ColorComboBox colorComboBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox posGroupBox;
        private System.Windows.Forms.GroupBox showGroupBox;
        private System.Windows.Forms.Button iconButton1;
        private System.Windows.Forms.Button iconButton6;
        private System.Windows.Forms.Button iconButton5;
        private System.Windows.Forms.Button iconButton4;
        private System.Windows.Forms.Button iconButton3;
        private System.Windows.Forms.Button iconButton2;
        private System.Windows.Forms.Button iconButton10;
        private System.Windows.Forms.Button iconButton9;
        private System.Windows.Forms.Button iconButton8;
        private System.Windows.Forms.Button iconButton7;
        private System.Windows.Forms.Button iconButton19;
        private System.Windows.Forms.Button iconButton18;
        private System.Windows.Forms.Button iconButton17;
        private System.Windows.Forms.Button iconButton16;
        private System.Windows.Forms.Button iconButton15;
        private System.Windows.Forms.Button iconButton14;
        private System.Windows.Forms.Button iconButton13;
        private System.Windows.Forms.Button iconButton12;
        private System.Windows.Forms.Button iconButton11;
        private System.Windows.Forms.Button iconButton27;
        private System.Windows.Forms.Button iconButton26;
        private System.Windows.Forms.Button iconButton25;
        private System.Windows.Forms.Button iconButton24;
        private System.Windows.Forms.Button iconButton23;
        private System.Windows.Forms.Button iconButton22;
        private System.Windows.Forms.Button iconButton21;
        private System.Windows.Forms.Button iconButton20;
        private System.Windows.Forms.Button iconButton36;
        private System.Windows.Forms.Button iconButton35;
        private System.Windows.Forms.Button iconButton34;
        private System.Windows.Forms.Button iconButton33;
        private System.Windows.Forms.Button iconButton32;
        private System.Windows.Forms.Button iconButton31;
        private System.Windows.Forms.Button iconButton30;
        private System.Windows.Forms.Button iconButton29;
        private System.Windows.Forms.Button iconButton28;
        private ToolCenter.Common.ColorComboBox colorComboBox2;
        private System.Windows.Forms.RichTextBox commentTextBox;
    }
}
