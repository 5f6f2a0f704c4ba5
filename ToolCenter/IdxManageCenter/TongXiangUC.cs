/*
 * A two-row panel for choosing up to two index names, each with a positive and a negative color,
 * and saving them into the shared IndexLinePropertyManager list for one-way or two-way double-line
 * graphs. The host sets IndexLineType before the user presses OK. OK clears that type's list, adds
 * one entry per non-empty row and closes the parent form, unless no entry was added. Each select
 * button opens the shared index picker and copies the chosen name into its row's box. Cancel
 * closes the parent form and leaves the lists untouched.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

///////////////////////////////////////////////////////////
//  TongXiangUC.cs
//  一个同向双线的UC
//  创建时间: 2013-4-19
///////////////////////////////////////////////////////////

namespace ToolCenter.IdxManageCenter
{
    public class TongXiangUC : UserControl
    {
        /// <summary>
        /// One picker is reused for both rows. A form closed after ShowDialog is hidden, not
        /// disposed, so it can be shown again; it is disposed with this control.
        /// </summary>
        private FmSelectIndex fmSelectIndex = new FmSelectIndex();
        public TongXiangUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Written only through the setter below and read only in BtnOK_Click, where it decides
        /// which shared list is rebuilt.
        /// </summary>
        private ToolCenter.Common.IndexLineType indexLineType;
        /// <summary>
        /// 双线图形类型
        /// </summary>
        public ToolCenter.Common.IndexLineType IndexLineType
        {
            // Write-only, so the host cannot read the type back from this control.
            set { indexLineType = value; }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            bool complete = true;
            // If the type is neither one-way nor two-way, no list changes, complete stays true and
            // the panel closes.
            if (indexLineType == ToolCenter.Common.IndexLineType.ltSingleDirection)
            {
                //清除单向双线图形参数
                IndexLinePropertyManager.Instance.SingleDirectionParameter.Clear();

                // Only an empty box skips the row. Any other text, typed or picked, is saved as
                // the name.
                if (string.Compare(IndexName0.Text, string.Empty) != 0)
                {
                    // Row 0 is added before row 1, so the list order follows the rows on screen.
                    SingleDirectionParameter item = new SingleDirectionParameter();
                    item.IndexName = IndexName0.Text;
                    item.PlusColor = PlusColor0.SelectedColor;
                    item.MinusColor = MinusColor0.SelectedColor;
                    IndexLinePropertyManager.Instance.SingleDirectionParameter.Add(item);
                }
                // Row 1 is checked on its own, not against row 0. With row 0 empty and row 1
                // filled, the list ends with one entry, taken from row 1.
                if (string.Compare(IndexName1.Text, string.Empty) != 0)
                {
                    SingleDirectionParameter item = new SingleDirectionParameter();
                    item.IndexName = IndexName1.Text;
                    item.PlusColor = PlusColor1.SelectedColor;
                    item.MinusColor = MinusColor1.SelectedColor;
                    IndexLinePropertyManager.Instance.SingleDirectionParameter.Add(item);
                }

                // The list was already cleared above, so when both boxes are empty this type ends
                // with no saved entries, even though the panel stays open.
                complete = IndexLinePropertyManager.Instance.SingleDirectionParameter.Count != 0;
            }
            else if (indexLineType == ToolCenter.Common.IndexLineType.ltDoubleDirection)
            {
                //清除双向双线图形参数
                IndexLinePropertyManager.Instance.DoubleDirectionParameter.Clear();

                // Mirrors the one-way branch but rebuilds DoubleDirectionParameter only; the
                // one-way list keeps whatever it held.
                if (string.Compare(IndexName0.Text, string.Empty) != 0)
                {
                    DoubleDirectionParameter item = new DoubleDirectionParameter();
                    item.IndexName = IndexName0.Text;
                    item.PlusColor = PlusColor0.SelectedColor;
                    item.MinusColor = MinusColor0.SelectedColor;
                    IndexLinePropertyManager.Instance.DoubleDirectionParameter.Add(item);
                }
                if (string.Compare(IndexName1.Text, string.Empty) != 0)
                {
                    DoubleDirectionParameter item = new DoubleDirectionParameter();
                    item.IndexName = IndexName1.Text;
                    item.PlusColor = PlusColor1.SelectedColor;
                    item.MinusColor = MinusColor1.SelectedColor;
                    IndexLinePropertyManager.Instance.DoubleDirectionParameter.Add(item);
                }

                complete = IndexLinePropertyManager.Instance.DoubleDirectionParameter.Count != 0;
            }

            if (!complete)
            {
                // The form stays open so the user can fill a row and press OK again. Until then,
                // the list cleared above stays empty.
                MessageBox.Show("参数定义不完整");
            }
            else
            {
                // This control must be hosted in a form, or ParentForm is null here.
                this.ParentForm.Close();
            }
        }

        /// <summary>
        /// tb is the name box of the row whose select button was clicked, so each button fills only
        /// its own row.
        /// </summary>
        private void SelectIndex(TextBox tb)
        {
            // Only a name taken with OK fills the box; cancelling the picker leaves the box as it was.
            if (fmSelectIndex.ShowDialog() == DialogResult.OK)
            {
                tb.Text = fmSelectIndex.SelectedIndexName;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching either list, so entries saved by an earlier OK are kept.
            this.ParentForm.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SelectIndex(IndexName0);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SelectIndex(IndexName1);
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The picker is disposed only on the disposing path, which runs when the control
                // itself is disposed.
                fmSelectIndex.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two rows at y 13 and y 53: select button, name box, then the positive label and
        /// color picker, then the negative label and color picker. OK and Cancel sit bottom right.
        /// Every color picker starts at Black, so a row saved without picking colors stores Black
        /// for both.
        /// </summary>
        private void InitializeComponent()
        {
            this.IndexName0 = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.button1 = new Button();
            this.IndexName1 = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.button2 = new Button();
            this.BtnOK = new Button();
            this.BtnCancel = new Button();
            this.MinusColor1 = new ToolCenter.Common.ColorComboBox();
            this.PlusColor1 = new ToolCenter.Common.ColorComboBox();
            this.MinusColor0 = new ToolCenter.Common.ColorComboBox();
            this.PlusColor0 = new ToolCenter.Common.ColorComboBox();
            this.SuspendLayout();
            // 
            // IndexName0
            // 
            this.IndexName0.Location = new Point(93, 15);
            this.IndexName0.Name = "IndexName0";
            this.IndexName0.Size = new Size(98, 21);
            this.IndexName0.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(320, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "指标柱负色值";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(197, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "指标柱正色值";
            // 
            // button1
            // 
            this.button1.Location = new Point(12, 13);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "选择指标";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // IndexName1
            // 
            this.IndexName1.Location = new Point(93, 55);
            this.IndexName1.Name = "IndexName1";
            this.IndexName1.Size = new Size(98, 21);
            this.IndexName1.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(320, 58);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "指标柱负色值";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(197, 58);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "指标柱正色值";
            // 
            // button2
            // 
            this.button2.Location = new Point(12, 53);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 13;
            this.button2.Text = "选择指标";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new Point(281, 88);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new Size(75, 23);
            this.BtnOK.TabIndex = 19;
            this.BtnOK.Text = "确定";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new Point(362, 88);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(75, 23);
            this.BtnCancel.TabIndex = 20;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // MinusColor1
            // 
            this.MinusColor1.Extended = false;
            this.MinusColor1.Location = new Point(403, 52);
            this.MinusColor1.Name = "MinusColor1";
            this.MinusColor1.SelectedColor = Color.Black;
            this.MinusColor1.Size = new Size(34, 21);
            this.MinusColor1.TabIndex = 17;
            // 
            // PlusColor1
            // 
            this.PlusColor1.Extended = false;
            this.PlusColor1.Location = new Point(280, 53);
            this.PlusColor1.Name = "PlusColor1";
            this.PlusColor1.SelectedColor = Color.Black;
            this.PlusColor1.Size = new Size(34, 21);
            this.PlusColor1.TabIndex = 15;
            // 
            // MinusColor0
            // 
            this.MinusColor0.Extended = false;
            this.MinusColor0.Location = new Point(403, 12);
            this.MinusColor0.Name = "MinusColor0";
            this.MinusColor0.SelectedColor = Color.Black;
            this.MinusColor0.Size = new Size(34, 21);
            this.MinusColor0.TabIndex = 11;
            // 
            // PlusColor0
            // 
            this.PlusColor0.Extended = false;
            this.PlusColor0.Location = new Point(280, 13);
            this.PlusColor0.Name = "PlusColor0";
            this.PlusColor0.SelectedColor = Color.Black;
            this.PlusColor0.Size = new Size(34, 21);
            this.PlusColor0.TabIndex = 9;
            // 
            // TongXiangUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.IndexName1);
            this.Controls.Add(this.MinusColor1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.PlusColor1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.IndexName0);
            this.Controls.Add(this.MinusColor0);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PlusColor0);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Name = "TongXiangUC";
            this.Size = new Size(456, 122);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Fields ending in 0 belong to the top row and fields ending in 1 to the bottom row.
        /// BtnOK_Click reads the rows through these fields.
        /// </summary>
        private TextBox IndexName0;
        private ToolCenter.Common.ColorComboBox MinusColor0;
        private Label label2;
        private ToolCenter.Common.ColorComboBox PlusColor0;
        private Label label1;
        private Button button1;
        private TextBox IndexName1;
        private ToolCenter.Common.ColorComboBox MinusColor1;
        private Label label3;
        private ToolCenter.Common.ColorComboBox PlusColor1;
        private Label label4;
        private Button button2;
        private Button BtnOK;
        private Button BtnCancel;
    }
}
