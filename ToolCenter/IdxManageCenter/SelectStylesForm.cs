/*
 * Edits chart styles through one of two views built in the same form. Line and histogram types use
 * a panel of four rows: indicator, plus and minus colour, and for lines a width and style. The
 * two-line types use a TongXiangUC. Setting IndexLineType picks the view, sizes the form to it and
 * fills the rows from IndexLinePropertyManager.Instance, so set it before showing the form. 确定
 * rewrites that type's list in the shared manager in memory only; writing the file is left to the
 * manager's SaveParameter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ToolCenter.Common;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 指标线型设置: for the line and histogram types, four rows of indicator, colours and (for lines)
    /// width and style, written to IndexLinePropertyManager by 确定; for the single- and
    /// double-direction types, TongXiangUC.
    /// </summary>
    public class SelectStylesForm : Form
    {
        /// <summary>
        /// Only the first four saved entries are shown, and 确定 replaces the whole list, so entries
        /// past the fourth are dropped on confirm.
        /// </summary>
        private const int RowCount = 4;

        /// <summary>
        /// The order must match the LineStyle enum, because a combo index and the enum value are
        /// cast directly into each other (Curve is 1, 实线).
        /// </summary>
        private static readonly string[] styleNames = { "圆圈", "实线", "长虚线", "短虚线", "点线", "叉线" };

        private class Row
        {
            public TextBox IndexName;
            public ColorComboBox PlusColor;
            public ColorComboBox MinusColor;
            public NumericUpDown LineWidth;
            public ComboBox LineStyle;
        }

        private readonly List<Row> rows = new List<Row>();
        /// <summary>
        /// One picker serves every row; it reloads its names each time it is shown.
        /// </summary>
        private readonly FmSelectIndex fmSelectIndex = new FmSelectIndex();
        private Panel linePanel;
        private TongXiangUC tongXiangUC;
        private IndexLineType indexLineType;

        public SelectStylesForm()
        {
            InitializeComponent();
        }

        public IndexLineType IndexLineType
        {
            set
            {
                indexLineType = value;
                bool twoLines = value == IndexLineType.ltSingleDirection || value == IndexLineType.ltDoubleDirection;
                tongXiangUC.IndexLineType = value;
                tongXiangUC.Visible = twoLines;
                linePanel.Visible = !twoLines;
                // The form takes the size of the visible view; for the rows that is the panel's
                // 580×205.
                ClientSize = twoLines ? tongXiangUC.Size : linePanel.Size;
                if (!twoLines)
                {
                    ShowRows();
                }
            }
        }

        /// <summary>Fills the rows from the manager's current list of this type.</summary>
        private void ShowRows()
        {
            bool line = indexLineType == IndexLineType.ltLine;
            // Every type other than ltLine reads the histogram list. A List<T> of either subclass
            // converts to IReadOnlyList<IndexColorParameter> because that interface is covariant.
            IReadOnlyList<IndexColorParameter> items = line
                ? (IReadOnlyList<IndexColorParameter>)IndexLinePropertyManager.Instance.LineParameter
                : IndexLinePropertyManager.Instance.HistogramParameter;
            for (int i = 0; i < RowCount; i++)
            {
                Row row = rows[i];
                // Rows past the list's end get defaults: for a list of 2, rows 3 and 4 are blank,
                // red and lime, width 1, Curve.
                IndexColorParameter item = i < items.Count ? items[i] : null;
                LineParameter lineItem = item as LineParameter;
                row.IndexName.Text = item == null ? "" : item.IndexName;
                row.PlusColor.SelectedColor = item == null ? Color.Red : item.PlusColor;
                row.MinusColor.SelectedColor = item == null ? Color.Lime : item.MinusColor;
                // Histogram entries are not LineParameter, so they get width 1 and Curve, which
                // stay hidden. A saved width must lie within the box's 1–5 range, since setting
                // Value outside it throws.
                row.LineWidth.Value = lineItem == null ? 1 : lineItem.LineWidth;
                row.LineStyle.SelectedIndex = lineItem == null ? (int)LineStyle.Curve : (int)lineItem.LineStyle;
                row.LineWidth.Visible = line;
                row.LineStyle.Visible = line;
            }
        }

        /// <summary>
        /// The new() constraint lets one method build either entry type; the name is trimmed as the
        /// blank check in BtnOK_Click expects.
        /// </summary>
        private static T ReadRow<T>(Row row) where T : IndexColorParameter, new()
        {
            T item = new T();
            item.IndexName = row.IndexName.Text.Trim();
            item.PlusColor = row.PlusColor.SelectedColor;
            item.MinusColor = row.MinusColor.SelectedColor;
            return item;
        }

        /// <summary>Rows with an indicator name replace the list of this type, in screen order.</summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            IndexLinePropertyManager manager = IndexLinePropertyManager.Instance;
            if (indexLineType == IndexLineType.ltLine)
            {
                // The list is cleared and rebuilt from the non-blank rows in screen order. With
                // rows 1 and 3 filled, the list ends with two entries, row 3's second.
                manager.LineParameter.Clear();
            }
            else
            {
                manager.HistogramParameter.Clear();
            }
            foreach (Row row in rows)
            {
                if (row.IndexName.Text.Trim().Length == 0)
                {
                    continue;
                }
                if (indexLineType == IndexLineType.ltLine)
                {
                    LineParameter item = ReadRow<LineParameter>(row);
                    item.LineWidth = (int)row.LineWidth.Value;
                    item.LineStyle = (LineStyle)row.LineStyle.SelectedIndex;
                    manager.LineParameter.Add(item);
                }
                else
                {
                    manager.HistogramParameter.Add(ReadRow<HistogramParameter>(row));
                }
            }
            // Close sets no DialogResult, so a modal caller receives Cancel even after the lists
            // were written.
            Close();
        }

        private void SelectIndex(TextBox box)
        {
            // The row's text changes only when the picker closes with OK.
            if (fmSelectIndex.ShowDialog(this) == DialogResult.OK)
            {
                box.Text = fmSelectIndex.SelectedIndexName;
            }
        }

        /// <summary>
        /// Returns the control it is given so callers can cast it back and keep the typed
        /// reference.
        /// </summary>
        private Control AddRowControl(Control control, string name, int x, int y, int width)
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Width = width;
            linePanel.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Rows sit 40 px apart from y = 15, so row 4 is at 135 and the buttons at 172. Labels sit
        /// at x 200 + 95j, each control 32 px to its right. Row is declared inside the loop, so
        /// each pick button's handler fills its own row's name box.
        /// </summary>
        private void InitializeComponent()
        {
            this.linePanel = new Panel();
            this.tongXiangUC = new TongXiangUC();
            this.SuspendLayout();
            this.linePanel.Name = "linePanel";
            this.linePanel.Size = new Size(580, 205);
            string[] labels = { "正色", "负色", "线宽", "线型" };
            for (int i = 0; i < RowCount; i++)
            {
                int y = 15 + 40 * i;
                Row row = new Row();
                Button pick = (Button)AddRowControl(new Button(), "BtnSelect" + i, 12, y - 2, 75);
                pick.Text = "选择指标";
                row.IndexName = (TextBox)AddRowControl(new TextBox(), "IndexName" + i, 93, y, 98);
                pick.Click += delegate { SelectIndex(row.IndexName); };
                for (int j = 0; j < labels.Length; j++)
                {
                    Label label = (Label)AddRowControl(new Label(), "", 200 + 95 * j, y + 3, 32);
                    label.Text = labels[j];
                }
                row.PlusColor = (ColorComboBox)AddRowControl(new ColorComboBox(), "PlusColor" + i, 232, y, 50);
                row.MinusColor = (ColorComboBox)AddRowControl(new ColorComboBox(), "MinusColor" + i, 327, y, 50);
                row.LineWidth = (NumericUpDown)AddRowControl(new NumericUpDown(), "LineWidth" + i, 422, y, 50);
                row.LineWidth.Minimum = 1;
                row.LineWidth.Maximum = 5;
                row.LineStyle = (ComboBox)AddRowControl(new ComboBox(), "LineStyle" + i, 517, y, 60);
                row.LineStyle.DropDownStyle = ComboBoxStyle.DropDownList;
                row.LineStyle.Items.AddRange(styleNames);
                rows.Add(row);
            }
            Button ok = (Button)AddRowControl(new Button(), "BtnOK", 421, 172, 75);
            ok.Text = "确定";
            ok.Click += new EventHandler(this.BtnOK_Click);
            Button cancel = (Button)AddRowControl(new Button(), "BtnCancel", 502, 172, 75);
            cancel.Text = "取消";
            cancel.Click += delegate { Close(); };
            // 
            // tongXiangUC
            // 
            this.tongXiangUC.Location = new Point(0, 0);
            this.tongXiangUC.Name = "tongXiangUC";
            // 
            // SelectStylesForm
            // 
            this.Controls.Add(this.linePanel);
            this.Controls.Add(this.tongXiangUC);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectStylesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "指标线型设置";
            this.ResumeLayout(false);
        }
    }
}
