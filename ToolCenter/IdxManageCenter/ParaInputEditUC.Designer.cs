namespace ToolCenter.IdxManageCenter
{
    partial class ParaInputEditUC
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
            this.paraNum_label4 = new System.Windows.Forms.Label();
            this.paraNum_label3 = new System.Windows.Forms.Label();
            this.paraNum_label2 = new System.Windows.Forms.Label();
            this.paraNum_label1 = new System.Windows.Forms.Label();
            this.max_textBox4 = new System.Windows.Forms.TextBox();
            this.min_textBox4 = new System.Windows.Forms.TextBox();
            this.defval_textBox4 = new System.Windows.Forms.TextBox();
            this.paraName_textbox4 = new System.Windows.Forms.TextBox();
            this.max_textBox3 = new System.Windows.Forms.TextBox();
            this.min_textBox3 = new System.Windows.Forms.TextBox();
            this.defval_textBox3 = new System.Windows.Forms.TextBox();
            this.paraName_textbox3 = new System.Windows.Forms.TextBox();
            this.max_textBox2 = new System.Windows.Forms.TextBox();
            this.min_textBox2 = new System.Windows.Forms.TextBox();
            this.defval_textBox2 = new System.Windows.Forms.TextBox();
            this.paraName_textbox2 = new System.Windows.Forms.TextBox();
            this.max_textBox1 = new System.Windows.Forms.TextBox();
            this.min_textBox1 = new System.Windows.Forms.TextBox();
            this.defval_textBox1 = new System.Windows.Forms.TextBox();
            this.paraName_textbox1 = new System.Windows.Forms.TextBox();
            this.max_label = new System.Windows.Forms.Label();
            this.min_label = new System.Windows.Forms.Label();
            this.defval_label = new System.Windows.Forms.Label();
            this.paraName_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // paraNum_label4
            // 
            this.paraNum_label4.AutoSize = true;
            this.paraNum_label4.Location = new System.Drawing.Point(3, 86);
            this.paraNum_label4.Name = "paraNum_label4";
            this.paraNum_label4.Size = new System.Drawing.Size(0, 12);
            this.paraNum_label4.TabIndex = 47;
            // 
            // paraNum_label3
            // 
            this.paraNum_label3.AutoSize = true;
            this.paraNum_label3.Location = new System.Drawing.Point(3, 62);
            this.paraNum_label3.Name = "paraNum_label3";
            this.paraNum_label3.Size = new System.Drawing.Size(0, 12);
            this.paraNum_label3.TabIndex = 46;
            // 
            // paraNum_label2
            // 
            this.paraNum_label2.AutoSize = true;
            this.paraNum_label2.Location = new System.Drawing.Point(3, 38);
            this.paraNum_label2.Name = "paraNum_label2";
            this.paraNum_label2.Size = new System.Drawing.Size(0, 12);
            this.paraNum_label2.TabIndex = 45;
            // 
            // paraNum_label1
            // 
            this.paraNum_label1.AutoSize = true;
            this.paraNum_label1.Location = new System.Drawing.Point(3, 14);
            this.paraNum_label1.Name = "paraNum_label1";
            this.paraNum_label1.Size = new System.Drawing.Size(0, 12);
            this.paraNum_label1.TabIndex = 44;
            // 
            // max_textBox4
            // 
            this.max_textBox4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.max_textBox4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.max_textBox4.Location = new System.Drawing.Point(198, 86);
            this.max_textBox4.Name = "max_textBox4";
            this.max_textBox4.Size = new System.Drawing.Size(53, 21);
            this.max_textBox4.TabIndex = 43;
            this.max_textBox4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // min_textBox4
            // 
            this.min_textBox4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.min_textBox4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.min_textBox4.Location = new System.Drawing.Point(140, 86);
            this.min_textBox4.Name = "min_textBox4";
            this.min_textBox4.Size = new System.Drawing.Size(53, 21);
            this.min_textBox4.TabIndex = 42;
            this.min_textBox4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // defval_textBox4
            // 
            this.defval_textBox4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.defval_textBox4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.defval_textBox4.Location = new System.Drawing.Point(82, 86);
            this.defval_textBox4.Name = "defval_textBox4";
            this.defval_textBox4.Size = new System.Drawing.Size(53, 21);
            this.defval_textBox4.TabIndex = 41;
            this.defval_textBox4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // paraName_textbox4
            // 
            this.paraName_textbox4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.paraName_textbox4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.paraName_textbox4.Location = new System.Drawing.Point(24, 86);
            this.paraName_textbox4.Name = "paraName_textbox4";
            this.paraName_textbox4.Size = new System.Drawing.Size(53, 21);
            this.paraName_textbox4.TabIndex = 40;
            this.paraName_textbox4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // max_textBox3
            // 
            this.max_textBox3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.max_textBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.max_textBox3.Location = new System.Drawing.Point(198, 62);
            this.max_textBox3.Name = "max_textBox3";
            this.max_textBox3.Size = new System.Drawing.Size(53, 21);
            this.max_textBox3.TabIndex = 39;
            this.max_textBox3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // min_textBox3
            // 
            this.min_textBox3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.min_textBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.min_textBox3.Location = new System.Drawing.Point(140, 62);
            this.min_textBox3.Name = "min_textBox3";
            this.min_textBox3.Size = new System.Drawing.Size(53, 21);
            this.min_textBox3.TabIndex = 38;
            this.min_textBox3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // defval_textBox3
            // 
            this.defval_textBox3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.defval_textBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.defval_textBox3.Location = new System.Drawing.Point(82, 62);
            this.defval_textBox3.Name = "defval_textBox3";
            this.defval_textBox3.Size = new System.Drawing.Size(53, 21);
            this.defval_textBox3.TabIndex = 37;
            this.defval_textBox3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // paraName_textbox3
            // 
            this.paraName_textbox3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.paraName_textbox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.paraName_textbox3.Location = new System.Drawing.Point(24, 62);
            this.paraName_textbox3.Name = "paraName_textbox3";
            this.paraName_textbox3.Size = new System.Drawing.Size(53, 21);
            this.paraName_textbox3.TabIndex = 36;
            this.paraName_textbox3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // max_textBox2
            // 
            this.max_textBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.max_textBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.max_textBox2.Location = new System.Drawing.Point(198, 38);
            this.max_textBox2.Name = "max_textBox2";
            this.max_textBox2.Size = new System.Drawing.Size(53, 21);
            this.max_textBox2.TabIndex = 35;
            this.max_textBox2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // min_textBox2
            // 
            this.min_textBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.min_textBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.min_textBox2.Location = new System.Drawing.Point(140, 38);
            this.min_textBox2.Name = "min_textBox2";
            this.min_textBox2.Size = new System.Drawing.Size(53, 21);
            this.min_textBox2.TabIndex = 34;
            this.min_textBox2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // defval_textBox2
            // 
            this.defval_textBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.defval_textBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.defval_textBox2.Location = new System.Drawing.Point(82, 38);
            this.defval_textBox2.Name = "defval_textBox2";
            this.defval_textBox2.Size = new System.Drawing.Size(53, 21);
            this.defval_textBox2.TabIndex = 33;
            this.defval_textBox2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // paraName_textbox2
            // 
            this.paraName_textbox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.paraName_textbox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.paraName_textbox2.Location = new System.Drawing.Point(24, 38);
            this.paraName_textbox2.Name = "paraName_textbox2";
            this.paraName_textbox2.Size = new System.Drawing.Size(53, 21);
            this.paraName_textbox2.TabIndex = 32;
            this.paraName_textbox2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // max_textBox1
            // 
            this.max_textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.max_textBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.max_textBox1.Location = new System.Drawing.Point(198, 14);
            this.max_textBox1.Name = "max_textBox1";
            this.max_textBox1.Size = new System.Drawing.Size(53, 21);
            this.max_textBox1.TabIndex = 31;
            this.max_textBox1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // min_textBox1
            // 
            this.min_textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.min_textBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.min_textBox1.Location = new System.Drawing.Point(140, 14);
            this.min_textBox1.Name = "min_textBox1";
            this.min_textBox1.Size = new System.Drawing.Size(53, 21);
            this.min_textBox1.TabIndex = 30;
            this.min_textBox1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // defval_textBox1
            // 
            this.defval_textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.defval_textBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.defval_textBox1.Location = new System.Drawing.Point(82, 14);
            this.defval_textBox1.Name = "defval_textBox1";
            this.defval_textBox1.Size = new System.Drawing.Size(53, 21);
            this.defval_textBox1.TabIndex = 29;
            this.defval_textBox1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // paraName_textbox1
            // 
            this.paraName_textbox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.paraName_textbox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.paraName_textbox1.Location = new System.Drawing.Point(24, 14);
            this.paraName_textbox1.Name = "paraName_textbox1";
            this.paraName_textbox1.Size = new System.Drawing.Size(53, 21);
            this.paraName_textbox1.TabIndex = 28;
            this.paraName_textbox1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // max_label
            // 
            this.max_label.AutoSize = true;
            this.max_label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.max_label.Location = new System.Drawing.Point(198, 2);
            this.max_label.Name = "max_label";
            this.max_label.Size = new System.Drawing.Size(29, 12);
            this.max_label.TabIndex = 27;
            this.max_label.Text = "最大";
            // 
            // min_label
            // 
            this.min_label.AutoSize = true;
            this.min_label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.min_label.Location = new System.Drawing.Point(140, 2);
            this.min_label.Name = "min_label";
            this.min_label.Size = new System.Drawing.Size(29, 12);
            this.min_label.TabIndex = 26;
            this.min_label.Text = "最小";
            // 
            // defval_label
            // 
            this.defval_label.AutoSize = true;
            this.defval_label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.defval_label.Location = new System.Drawing.Point(82, 2);
            this.defval_label.Name = "defval_label";
            this.defval_label.Size = new System.Drawing.Size(29, 12);
            this.defval_label.TabIndex = 25;
            this.defval_label.Text = "缺省";
            // 
            // paraName_label
            // 
            this.paraName_label.AutoSize = true;
            this.paraName_label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.paraName_label.Location = new System.Drawing.Point(24, 2);
            this.paraName_label.Name = "paraName_label";
            this.paraName_label.Size = new System.Drawing.Size(41, 12);
            this.paraName_label.TabIndex = 24;
            this.paraName_label.Text = "参数名";
            // 
            // ParaInputEditUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.paraNum_label4);
            this.Controls.Add(this.paraNum_label3);
            this.Controls.Add(this.paraNum_label2);
            this.Controls.Add(this.paraNum_label1);
            this.Controls.Add(this.max_textBox4);
            this.Controls.Add(this.min_textBox4);
            this.Controls.Add(this.defval_textBox4);
            this.Controls.Add(this.paraName_textbox4);
            this.Controls.Add(this.max_textBox3);
            this.Controls.Add(this.min_textBox3);
            this.Controls.Add(this.defval_textBox3);
            this.Controls.Add(this.paraName_textbox3);
            this.Controls.Add(this.max_textBox2);
            this.Controls.Add(this.min_textBox2);
            this.Controls.Add(this.defval_textBox2);
            this.Controls.Add(this.paraName_textbox2);
            this.Controls.Add(this.max_textBox1);
            this.Controls.Add(this.min_textBox1);
            this.Controls.Add(this.defval_textBox1);
            this.Controls.Add(this.paraName_textbox1);
            this.Controls.Add(this.max_label);
            this.Controls.Add(this.min_label);
            this.Controls.Add(this.defval_label);
            this.Controls.Add(this.paraName_label);
            this.Name = "ParaInputEditUC";
            this.Size = new System.Drawing.Size(257, 112);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label paraNum_label4;
        private System.Windows.Forms.Label paraNum_label3;
        private System.Windows.Forms.Label paraNum_label2;
        private System.Windows.Forms.Label paraNum_label1;
        private System.Windows.Forms.TextBox max_textBox4;
        private System.Windows.Forms.TextBox min_textBox4;
        private System.Windows.Forms.TextBox defval_textBox4;
        private System.Windows.Forms.TextBox paraName_textbox4;
        private System.Windows.Forms.TextBox max_textBox3;
        private System.Windows.Forms.TextBox min_textBox3;
        private System.Windows.Forms.TextBox defval_textBox3;
        private System.Windows.Forms.TextBox paraName_textbox3;
        private System.Windows.Forms.TextBox max_textBox2;
        private System.Windows.Forms.TextBox min_textBox2;
        private System.Windows.Forms.TextBox defval_textBox2;
        private System.Windows.Forms.TextBox paraName_textbox2;
        private System.Windows.Forms.TextBox max_textBox1;
        private System.Windows.Forms.TextBox min_textBox1;
        private System.Windows.Forms.TextBox defval_textBox1;
        private System.Windows.Forms.TextBox paraName_textbox1;
        private System.Windows.Forms.Label max_label;
        private System.Windows.Forms.Label min_label;
        private System.Windows.Forms.Label defval_label;
        private System.Windows.Forms.Label paraName_label;

    }
}
