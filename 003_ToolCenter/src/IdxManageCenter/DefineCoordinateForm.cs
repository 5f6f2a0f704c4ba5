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
            AxisLineWidth.Value = coordinate.AxisLineWidth;
            BackgroundColor.SelectedColor = coordinate.CoordinateBackgroundColor;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            CoordinateParameter coordinate = IndexLinePropertyManager.Instance.CoordinateParameter;
            coordinate.AxisColor = AxisColor.SelectedColor;
            coordinate.AxisLineWidth = (int)AxisLineWidth.Value;
            coordinate.CoordinateBackgroundColor = BackgroundColor.SelectedColor;
            Close();
        }

        private void InitializeComponent()
        {
            this.AxisColor = new ColorComboBox();
            this.AxisLineWidth = new NumericUpDown();
            this.BackgroundColor = new ColorComboBox();
            Button ok = new Button();
            Button cancel = new Button();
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
            ok.Location = new Point(12, 118);
            ok.Name = "BtnOK";
            ok.Size = new Size(75, 23);
            ok.Text = "确定";
            ok.Click += new EventHandler(this.BtnOK_Click);
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(93, 118);
            cancel.Name = "BtnCancel";
            cancel.Size = new Size(75, 23);
            cancel.Text = "取消";
            // 
            // DefineCoordinateForm
            // 
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.ClientSize = new Size(180, 153);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefineCoordinateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "定义坐标系";
            this.ResumeLayout(false);
        }
    }
}
