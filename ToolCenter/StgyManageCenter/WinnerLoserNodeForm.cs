/*
 * Dialog for a strategy's buy price relative to the close and the exits tied to it. A direction
 * list and four text rows are filled from the given buy percent and SellerPoint. 确定 parses all
 * four numbers, builds a fresh SellerPoint and raises ConfirmSettings. On the way in, the buy
 * percent's sign is split into the 上/下 choice and its absolute value; on the way out they are
 * joined again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using ToolCenter.Common;

namespace ToolCenter.StgyManageCenter
{
    /// <summary>
    /// 与买入有关的卖出条件: the buy price above or below the close, the profit and stop-loss levels
    /// and the longest holding time of a strategy.
    /// </summary>
    public class WinnerLoserNodeForm : Form
    {
        public delegate void GetWinnerLoserNodeSettings(float buyPoint, SellerPoint node);

        /// <summary>
        /// Raised by 确定 with the buy percent (negative below the close) and the exit levels.
        /// </summary>
        public event GetWinnerLoserNodeSettings ConfirmSettings;

        private ComboBox buyDirection = new ComboBox();
        private TextBox buyTextBox;
        private TextBox winnerTextBox;
        private TextBox loserTextBox;
        private TextBox daysTextBox;

        public WinnerLoserNodeForm(float buyPrice, SellerPoint point)
        {
            Text = "与买入有关的卖出条件";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(270, 165);

            buyDirection.DropDownStyle = ComboBoxStyle.DropDownList;
            buyDirection.Items.AddRange(new object[] { "上", "下" });
            // A positive buyPrice selects 上, while zero or negative selects 下. For example, -2.5
            // shows as 下 with 2.5 in the box.
            buyDirection.SelectedIndex = buyPrice > 0 ? 0 : 1;
            buyDirection.Bounds = new Rectangle(110, 12, 40, 20);
            Controls.Add(buyDirection);

            buyTextBox = AddRow(0, "买入价: 收盘价", Math.Abs(buyPrice).ToString(), "%");
            // With no SellerPoint, every exit row starts at 0.
            winnerTextBox = AddRow(1, "盈利位: 买入价上", point == null ? "0" : point.WinnerValue.ToString(), "%");
            loserTextBox = AddRow(2, "止损位: 买入价下", point == null ? "0" : point.LoserValue.ToString(), "%");
            daysTextBox = AddRow(3, "最长持股时间:", point == null ? "0" : point.Days.ToString(), "天");
            // 确定 closes from its handler once the numbers parse: Mono closes after a button's
            // DialogResult even when the handler sets None.
            CommonResource.AddDialogButtons(this, new EventHandler(OkButton_Click)).DialogResult = DialogResult.None;
        }

        private TextBox AddRow(int row, string caption, string value, string unit)
        {
            // Rows are 30 pixels apart starting at y = 12, so row 3 sits at y = 102. Labels sit 4
            // pixels lower to line up with the box text.
            int y = 12 + row * 30;
            Label captionLabel = new Label();
            captionLabel.Text = caption;
            captionLabel.AutoSize = true;
            captionLabel.Location = new Point(12, y + 4);
            TextBox box = new TextBox();
            box.Text = value;
            box.Bounds = new Rectangle(156, y, 70, 20);
            Label unitLabel = new Label();
            unitLabel.Text = unit;
            unitLabel.AutoSize = true;
            unitLabel.Location = new Point(230, y + 4);
            Controls.Add(captionLabel);
            Controls.Add(box);
            Controls.Add(unitLabel);
            return box;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            float buy, winner, loser;
            int days;
            // If any box fails to parse, the message is shown and the dialog stays open. This
            // includes a day count that is not a whole number.
            if (!float.TryParse(buyTextBox.Text, out buy) || !float.TryParse(winnerTextBox.Text, out winner)
                || !float.TryParse(loserTextBox.Text, out loser) || !int.TryParse(daysTextBox.Text, out days))
            {
                MessageBox.Show("请输入合法的数字");
                return;
            }
            SellerPoint point = new SellerPoint();
            point.WinnerValue = winner;
            point.LoserValue = loser;
            point.Days = days;
            if (ConfirmSettings != null)
            {
                // For 上 with 3 the handler gets 3; for 下 with 3 it gets -3. A negative typed value
                // is not refused, so 下 with -3 gives 3.
                ConfirmSettings(buyDirection.SelectedIndex == 0 ? buy : -buy, point);
            }
            // Setting DialogResult to OK is what closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }
    }
}
