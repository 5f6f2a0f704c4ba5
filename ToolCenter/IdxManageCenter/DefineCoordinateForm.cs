/*
 * Copies the shared CoordinateParameter of IndexLinePropertyManager.Instance into the three inputs
 * and writes all of them back only on 确定; 取消 leaves the shared object unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ToolCenter.Common;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>定义坐标系: axis colour, axis width and background colour of the style previews.</summary>
    public class DefineCoordinateForm : Form
    {
        private ColorComboBox AxisColor;
        private NumericUpDown AxisLineWidth;
        private ColorComboBox BackgroundColor;

        public DefineCoordinateForm()
        {
            InitializeComponent();
            CoordinateParameter coordinate = IndexLinePropertyManager.Instance.CoordinateParameter;
            AxisColor.SelectedColor = coordinate.AxisColor;
            // The width must already lie between 1 and 5, the limits set by InitializeComponent
            // above; NumericUpDown throws for values outside Minimum and Maximum.
            AxisLineWidth.Value = coordinate.AxisLineWidth;
            BackgroundColor.SelectedColor = coordinate.CoordinateBackgroundColor;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            CoordinateParameter coordinate = IndexLinePropertyManager.Instance.CoordinateParameter;
            coordinate.AxisColor = AxisColor.SelectedColor;
            // The cast keeps the whole part of a value that lies between 1 and 5.
            coordinate.AxisLineWidth = (int)AxisLineWidth.Value;
            coordinate.CoordinateBackgroundColor = BackgroundColor.SelectedColor;
            Close();
        }

        private void InitializeComponent()
        {
            this.AxisColor = new ColorComboBox();
            this.AxisLineWidth = new NumericUpDown();
            this.BackgroundColor = new ColorComboBox();
            string[] labels = { "坐标轴颜色", "坐标轴线宽", "背景颜色" };
            Control[] inputs = { this.AxisColor, this.AxisLineWidth, this.BackgroundColor };
            string[] names = { "AxisColor", "AxisLineWidth", "BackgroundColor" };
            this.SuspendLayout();
            for (int i = 0; i < inputs.Length; i++)
            {
                Label label = new Label();
                label.Location = new Point(12, 18 + 32 * i);
                label.Size = new Size(80, 21);
                label.Text = labels[i];
                inputs[i].Name = names[i];
                inputs[i].Location = new Point(98, 15 + 32 * i);
                inputs[i].Size = new Size(60, 21);
                this.Controls.Add(label);
                this.Controls.Add(inputs[i]);
            }
            this.AxisLineWidth.Minimum = 1;
            this.AxisLineWidth.Maximum = 5;
            // 
            // DefineCoordinateForm
            // 
            this.AcceptButton = CommonResource.AddDialogButtons(this, new EventHandler(this.BtnOK_Click));
            this.ClientSize = new Size(180, 153);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "DefineCoordinateForm";
            this.Text = "定义坐标系";
            this.ResumeLayout(false);
        }
    }
}
