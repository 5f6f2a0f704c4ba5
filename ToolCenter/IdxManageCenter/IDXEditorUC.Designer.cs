namespace ToolCenter.IdxManageCenter
{
    partial class IDXEditorUC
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.autoCompleteCheckBox = new System.Windows.Forms.CheckBox();
            this.Axis_TextBox = new System.Windows.Forms.TextBox();
            this.axis_label = new System.Windows.Forms.Label();
            this.MainImage = new System.Windows.Forms.CheckBox();
            this.MainImageAdd = new System.Windows.Forms.CheckBox();
            this.NoCoordinateline = new System.Windows.Forms.CheckBox();
            this.ApplyToImage = new System.Windows.Forms.Button();
            this.ForbiddenType = new System.Windows.Forms.Button();
            this.InsertFunction = new System.Windows.Forms.Button();
            this.ParasComment = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.Comment = new System.Windows.Forms.Button();
            this.errorText = new System.Windows.Forms.Label();
            this.Complie = new System.Windows.Forms.Button();
            this.Confirm = new System.Windows.Forms.Button();
            this.paraEditorUC = new ToolCenter.IdxManageCenter.ParaEditorUC();
            this.describe_textBox = new System.Windows.Forms.TextBox();
            this.describe_label = new System.Windows.Forms.Label();
            this.fastcode_textBox = new System.Windows.Forms.TextBox();
            this.fastcode_label = new System.Windows.Forms.Label();
            this.idxname_textbox = new System.Windows.Forms.TextBox();
            this.idxname_label = new System.Windows.Forms.Label();
            this.fsTextEditorControl1 = new ToolCenter.IdxManageCenter.FSTextEditorControl();
            this.pwdLabel = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.passwordTextBox);
            this.splitContainer1.Panel1.Controls.Add(this.autoCompleteCheckBox);
            this.splitContainer1.Panel1.Controls.Add(this.Axis_TextBox);
            this.splitContainer1.Panel1.Controls.Add(this.axis_label);
            this.splitContainer1.Panel1.Controls.Add(this.MainImage);
            this.splitContainer1.Panel1.Controls.Add(this.MainImageAdd);
            this.splitContainer1.Panel1.Controls.Add(this.NoCoordinateline);
            this.splitContainer1.Panel1.Controls.Add(this.ApplyToImage);
            this.splitContainer1.Panel1.Controls.Add(this.ForbiddenType);
            this.splitContainer1.Panel1.Controls.Add(this.InsertFunction);
            this.splitContainer1.Panel1.Controls.Add(this.ParasComment);
            this.splitContainer1.Panel1.Controls.Add(this.Cancel);
            this.splitContainer1.Panel1.Controls.Add(this.Comment);
            this.splitContainer1.Panel1.Controls.Add(this.errorText);
            this.splitContainer1.Panel1.Controls.Add(this.Complie);
            this.splitContainer1.Panel1.Controls.Add(this.Confirm);
            this.splitContainer1.Panel1.Controls.Add(this.paraEditorUC);
            this.splitContainer1.Panel1.Controls.Add(this.describe_textBox);
            this.splitContainer1.Panel1.Controls.Add(this.describe_label);
            this.splitContainer1.Panel1.Controls.Add(this.fastcode_textBox);
            this.splitContainer1.Panel1.Controls.Add(this.fastcode_label);
            this.splitContainer1.Panel1.Controls.Add(this.idxname_textbox);
            this.splitContainer1.Panel1.Controls.Add(this.idxname_label);
            this.splitContainer1.Panel1.Controls.Add(this.pwdLabel);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fsTextEditorControl1);
            this.splitContainer1.Size = new System.Drawing.Size(684, 400);
            this.splitContainer1.SplitterDistance = 197;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 7;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(312, 74);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(102, 21);
            this.passwordTextBox.TabIndex = 36;
            // 
            // autoCompleteCheckBox
            // 
            this.autoCompleteCheckBox.AutoSize = true;
            this.autoCompleteCheckBox.Checked = true;
            this.autoCompleteCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoCompleteCheckBox.Location = new System.Drawing.Point(348, 52);
            this.autoCompleteCheckBox.Name = "autoCompleteCheckBox";
            this.autoCompleteCheckBox.Size = new System.Drawing.Size(72, 16);
            this.autoCompleteCheckBox.TabIndex = 35;
            this.autoCompleteCheckBox.Text = "智能提示";
            this.autoCompleteCheckBox.UseVisualStyleBackColor = true;
            this.autoCompleteCheckBox.CheckedChanged += new System.EventHandler(this.autoCompleteCheckBox_CheckedChanged);
            // 
            // Axis_TextBox
            // 
            this.Axis_TextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Axis_TextBox.Location = new System.Drawing.Point(294, 156);
            this.Axis_TextBox.Name = "Axis_TextBox";
            this.Axis_TextBox.Size = new System.Drawing.Size(327, 21);
            this.Axis_TextBox.TabIndex = 32;
            // 
            // axis_label
            // 
            this.axis_label.AutoSize = true;
            this.axis_label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.axis_label.Location = new System.Drawing.Point(292, 141);
            this.axis_label.Name = "axis_label";
            this.axis_label.Size = new System.Drawing.Size(155, 12);
            this.axis_label.TabIndex = 31;
            this.axis_label.Text = "坐标线(最多7个, 逗号分隔)";
            // 
            // MainImage
            // 
            this.MainImage.AutoSize = true;
            this.MainImage.Enabled = false;
            this.MainImage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainImage.Location = new System.Drawing.Point(294, 52);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(48, 16);
            this.MainImage.TabIndex = 30;
            this.MainImage.Text = "主图";
            this.MainImage.UseVisualStyleBackColor = true;
            // 
            // MainImageAdd
            // 
            this.MainImageAdd.AutoSize = true;
            this.MainImageAdd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainImageAdd.Location = new System.Drawing.Point(294, 30);
            this.MainImageAdd.Name = "MainImageAdd";
            this.MainImageAdd.Size = new System.Drawing.Size(72, 16);
            this.MainImageAdd.TabIndex = 29;
            this.MainImageAdd.Text = "主图叠加";
            this.MainImageAdd.UseVisualStyleBackColor = true;
            this.MainImageAdd.CheckedChanged += new System.EventHandler(this.MainImageAdd_CheckedChanged);
            // 
            // NoCoordinateline
            // 
            this.NoCoordinateline.AutoSize = true;
            this.NoCoordinateline.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NoCoordinateline.Location = new System.Drawing.Point(294, 9);
            this.NoCoordinateline.Name = "NoCoordinateline";
            this.NoCoordinateline.Size = new System.Drawing.Size(96, 16);
            this.NoCoordinateline.TabIndex = 28;
            this.NoCoordinateline.Text = "不显示坐标线";
            this.NoCoordinateline.UseVisualStyleBackColor = true;
            // 
            // ApplyToImage
            // 
            this.ApplyToImage.Location = new System.Drawing.Point(435, 41);
            this.ApplyToImage.Name = "ApplyToImage";
            this.ApplyToImage.Size = new System.Drawing.Size(75, 23);
            this.ApplyToImage.TabIndex = 25;
            this.ApplyToImage.Text = "应用于图";
            this.ApplyToImage.UseVisualStyleBackColor = true;
            this.ApplyToImage.Click += new System.EventHandler(this.ApplyToImage_Click);
            // 
            // ForbiddenType
            // 
            this.ForbiddenType.Location = new System.Drawing.Point(435, 12);
            this.ForbiddenType.Name = "ForbiddenType";
            this.ForbiddenType.Size = new System.Drawing.Size(75, 23);
            this.ForbiddenType.TabIndex = 23;
            this.ForbiddenType.Text = "禁用周期";
            this.ForbiddenType.UseVisualStyleBackColor = true;
            this.ForbiddenType.Click += new System.EventHandler(this.ForbiddenType_Click);
            // 
            // InsertFunction
            // 
            this.InsertFunction.Location = new System.Drawing.Point(516, 70);
            this.InsertFunction.Name = "InsertFunction";
            this.InsertFunction.Size = new System.Drawing.Size(75, 23);
            this.InsertFunction.TabIndex = 22;
            this.InsertFunction.Text = "插入函数";
            this.InsertFunction.UseVisualStyleBackColor = true;
            this.InsertFunction.Click += new System.EventHandler(this.InsertFunction_Click);
            // 
            // ParasComment
            // 
            this.ParasComment.Location = new System.Drawing.Point(516, 41);
            this.ParasComment.Name = "ParasComment";
            this.ParasComment.Size = new System.Drawing.Size(75, 23);
            this.ParasComment.TabIndex = 21;
            this.ParasComment.Text = "参数精灵";
            this.ParasComment.UseVisualStyleBackColor = true;
            this.ParasComment.Click += new System.EventHandler(this.ParasComment_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(597, 41);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 20;
            this.Cancel.Text = "取消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Comment
            // 
            this.Comment.Location = new System.Drawing.Point(516, 12);
            this.Comment.Name = "Comment";
            this.Comment.Size = new System.Drawing.Size(75, 23);
            this.Comment.TabIndex = 19;
            this.Comment.Text = "用法注释";
            this.Comment.UseVisualStyleBackColor = true;
            this.Comment.Click += new System.EventHandler(this.Comment_Click);
            // 
            // errorText
            // 
            this.errorText.AutoSize = true;
            this.errorText.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.errorText.ForeColor = System.Drawing.Color.Red;
            this.errorText.Location = new System.Drawing.Point(291, 108);
            this.errorText.Name = "errorText";
            this.errorText.Size = new System.Drawing.Size(70, 14);
            this.errorText.TabIndex = 17;
            this.errorText.Text = "调试信息:";
            // 
            // Complie
            // 
            this.Complie.Location = new System.Drawing.Point(597, 70);
            this.Complie.Name = "Complie";
            this.Complie.Size = new System.Drawing.Size(75, 23);
            this.Complie.TabIndex = 16;
            this.Complie.Text = "编译";
            this.Complie.UseVisualStyleBackColor = true;
            this.Complie.Click += new System.EventHandler(this.Complie_Click);
            // 
            // Confirm
            // 
            this.Confirm.Location = new System.Drawing.Point(597, 12);
            this.Confirm.Name = "Confirm";
            this.Confirm.Size = new System.Drawing.Size(75, 23);
            this.Confirm.TabIndex = 15;
            this.Confirm.Text = "确定";
            this.Confirm.UseVisualStyleBackColor = true;
            this.Confirm.Click += new System.EventHandler(this.Confirm_Click);
            // 
            // paraEditorUC
            // 
            this.paraEditorUC.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paraEditorUC.Location = new System.Drawing.Point(9, 50);
            this.paraEditorUC.Name = "paraEditorUC";
            this.paraEditorUC.Size = new System.Drawing.Size(268, 138);
            this.paraEditorUC.TabIndex = 14;
            // 
            // describe_textBox
            // 
            this.describe_textBox.Font = new System.Drawing.Font("宋体", 9F);
            this.describe_textBox.Location = new System.Drawing.Point(33, 28);
            this.describe_textBox.Name = "describe_textBox";
            this.describe_textBox.Size = new System.Drawing.Size(254, 21);
            this.describe_textBox.TabIndex = 12;
            // 
            // describe_label
            // 
            this.describe_label.AutoSize = true;
            this.describe_label.Font = new System.Drawing.Font("宋体", 9F);
            this.describe_label.Location = new System.Drawing.Point(7, 31);
            this.describe_label.Name = "describe_label";
            this.describe_label.Size = new System.Drawing.Size(29, 12);
            this.describe_label.TabIndex = 11;
            this.describe_label.Text = "说明";
            // 
            // fastcode_textBox
            // 
            this.fastcode_textBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.fastcode_textBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fastcode_textBox.Location = new System.Drawing.Point(227, 4);
            this.fastcode_textBox.Name = "fastcode_textBox";
            this.fastcode_textBox.Size = new System.Drawing.Size(60, 21);
            this.fastcode_textBox.TabIndex = 10;
            // 
            // fastcode_label
            // 
            this.fastcode_label.AutoSize = true;
            this.fastcode_label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fastcode_label.Location = new System.Drawing.Point(189, 7);
            this.fastcode_label.Name = "fastcode_label";
            this.fastcode_label.Size = new System.Drawing.Size(41, 12);
            this.fastcode_label.TabIndex = 9;
            this.fastcode_label.Text = "快捷码";
            // 
            // idxname_textbox
            // 
            this.idxname_textbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.idxname_textbox.Font = new System.Drawing.Font("宋体", 9F);
            this.idxname_textbox.Location = new System.Drawing.Point(33, 4);
            this.idxname_textbox.Name = "idxname_textbox";
            this.idxname_textbox.Size = new System.Drawing.Size(150, 21);
            this.idxname_textbox.TabIndex = 8;
            this.idxname_textbox.TextChanged += new System.EventHandler(this.idxname_textbox_TextChanged);
            // 
            // idxname_label
            // 
            this.idxname_label.AutoSize = true;
            this.idxname_label.Font = new System.Drawing.Font("宋体", 9F);
            this.idxname_label.Location = new System.Drawing.Point(7, 7);
            this.idxname_label.Name = "idxname_label";
            this.idxname_label.Size = new System.Drawing.Size(29, 12);
            this.idxname_label.TabIndex = 7;
            this.idxname_label.Text = "名称";
            // 
            // fsTextEditorControl1
            // 
            this.fsTextEditorControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fsTextEditorControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsTextEditorControl1.Location = new System.Drawing.Point(0, 0);
            this.fsTextEditorControl1.Name = "fsTextEditorControl1";
            this.fsTextEditorControl1.OwnerForm = null;
            this.fsTextEditorControl1.ShowEOLMarkers = false;
            this.fsTextEditorControl1.ShowSpaces = false;
            this.fsTextEditorControl1.ShowTabs = false;
            this.fsTextEditorControl1.ShowVRuler = false;
            this.fsTextEditorControl1.Size = new System.Drawing.Size(684, 201);
            this.fsTextEditorControl1.TabIndex = 0;
            // 
            // pwdLabel
            // 
            this.pwdLabel.AutoSize = true;
            this.pwdLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pwdLabel.Location = new System.Drawing.Point(283, 77);
            this.pwdLabel.Name = "pwdLabel";
            this.pwdLabel.Size = new System.Drawing.Size(29, 12);
            this.pwdLabel.TabIndex = 37;
            this.pwdLabel.Text = "密码";
            // 
            // IDXEditorUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "IDXEditorUC";
            this.Size = new System.Drawing.Size(684, 400);
            this.Load += new System.EventHandler(this.IDXEditorUC_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox describe_textBox;
        private System.Windows.Forms.Label describe_label;
        private System.Windows.Forms.TextBox fastcode_textBox;
        private System.Windows.Forms.Label fastcode_label;
        private System.Windows.Forms.TextBox idxname_textbox;
        private System.Windows.Forms.Label idxname_label;
        private ParaEditorUC paraEditorUC;
        private System.Windows.Forms.Button Complie;
        private System.Windows.Forms.Button Confirm;
        private FSTextEditorControl fsTextEditorControl1;
        private System.Windows.Forms.Label errorText;
        private System.Windows.Forms.Button ParasComment;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Comment;
        private System.Windows.Forms.Button ForbiddenType;
        private System.Windows.Forms.Button InsertFunction;
        private System.Windows.Forms.Button ApplyToImage;
        private System.Windows.Forms.CheckBox NoCoordinateline;
        private System.Windows.Forms.CheckBox MainImage;
        private System.Windows.Forms.CheckBox MainImageAdd;
        private System.Windows.Forms.Label axis_label;
        private System.Windows.Forms.TextBox Axis_TextBox;
        private System.Windows.Forms.CheckBox autoCompleteCheckBox;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label pwdLabel;
    }
}
