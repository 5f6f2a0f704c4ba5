/*
 * Opens the indicator platform on a chosen tab and drives its style dialog and panels through
 * controls found by name. It then checks what a new IndexLinePropertyManager loads from the store,
 * which is what was saved. Each test has its own store folder through StoreTest. StyleReset.Clear
 * empties the shared singleton first, so rows from other tests do not leak in.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ToolCenter.Common;
using ToolCenter.IdxManageCenter;
using Xunit;
using static Tests.Ui;

namespace Tests.Styles
{
    public class StyleDialogTests : StoreTest
    {
        public StyleDialogTests() : base("styles")
        {
            StyleReset.Clear();
        }

        /// <summary>The indicator platform, shown, with the page of that title selected.</summary>
        private static IdxToolCenterForm OpenCentre(string tab)
        {
            IdxToolCenterForm centre = new IdxToolCenterForm();
            centre.Show();
            // Find searches nested controls and throws unless exactly one control has that name.
            // The same holds for the page title in the next line.
            TabControl tabs = Find<IdxTabsManage>(centre, "idxTabsManage1").tabControl;
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == tab);
            return centre;
        }

        [Fact]
        public void LineStyleChosenInTheDialogIsSavedAndReadBack()
        {
            // The using block disposes the platform even if an assertion fails.
            using (IdxToolCenterForm centre = OpenCentre("指标线型"))
            {
                IdxStyleUC uc = Find<IdxStyleUC>(centre, "IdxStyleUC");
                // Registered before the BtnLine click, because that click returns only after the
                // dialog has been filled and closed from its idle loop.
                WhenShown<SelectStylesForm>(form =>
                {
                    // The first row's controls end in 0, and the OK button lies inside the same
                    // panel.
                    Panel rows = Find<Panel>(form, "linePanel");
                    Find<TextBox>(rows, "IndexName0").Text = "MACD";
                    Find<ColorComboBox>(rows, "PlusColor0").SelectedColor = Color.Yellow;
                    Find<ColorComboBox>(rows, "MinusColor0").SelectedColor = Color.Blue;
                    Find<NumericUpDown>(rows, "LineWidth0").Value = 3;
                    // The ComboBox order is taken to follow the enum, so the index is the enum
                    // value cast to int.
                    Find<ComboBox>(rows, "LineStyle0").SelectedIndex = (int)LineStyle.Dotted;
                    Find<Button>(rows, "BtnOK").PerformClick();
                });
                Find<Button>(uc, "BtnLine").PerformClick();
                Find<Button>(uc, "button10").PerformClick();

                // A new instance, not the singleton, so the values come from the saved store and
                // not from memory.
                IndexLinePropertyManager read = new IndexLinePropertyManager();
                read.LoadParameter();
                LineParameter line = Assert.Single(read.LineParameter);
                Assert.Equal("MACD", line.IndexName);
                Assert.Equal(Color.Yellow.ToArgb(), line.PlusColor.ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), line.MinusColor.ToArgb());
                Assert.Equal(3, line.LineWidth);
                Assert.Equal(LineStyle.Dotted, line.LineStyle);
            }
        }

        [Fact]
        public void TongXiangSavesBothRowsRefusesAnEmptyDefinitionAndCancels()
        {
            // Not wrapped in using: the form is closed explicitly before the saved rows are read.
            IdxToolCenterForm centre = OpenCentre("同向双线");
            TongXiangUC uc = Find<TongXiangUC>(centre, "TongXiangUC");

            // 取消 drops what was typed: the tab shows a fresh panel.
            Find<TextBox>(uc, "IndexName0").Text = "RSI";
            // Cancelling replaces the panel on the tab, so later finds have to fetch the new one.
            Find<Button>(uc, "BtnCancel").PerformClick();
            Assert.NotSame(uc, Find<TongXiangUC>(centre, "TongXiangUC"));
            uc = Find<TongXiangUC>(centre, "TongXiangUC");

            // The answer is registered before the click that shows the box. The returned function
            // reads its text once the click has returned.
            Func<string> message = AnswerMessage(DialogResult.OK);
            Find<Button>(uc, "BtnOK").PerformClick();
            // An empty definition is refused and the platform stays open.
            Assert.Equal("参数定义不完整", message());
            Assert.True(centre.Visible);

            WhenShown<FmSelectIndex>(picker =>
            {
                ListBox list = Find<ListBox>(picker, "IndexList");
                Assert.Contains("MACD", list.Items.Cast<string>());
                list.SelectedItem = "MACD";
                Find<Button>(picker, "BtnOK").PerformClick();
            });
            // button1 opens the index picker. The MACD chosen there is saved as the first row's
            // name, as the last checks show.
            Find<Button>(uc, "button1").PerformClick();
            Find<TextBox>(uc, "IndexName1").Text = "MA";
            // A picker cancelled keeps the typed name.
            WhenShown<FmSelectIndex>(picker => Find<Button>(picker, "BtnCancel").PerformClick());
            // button2 opens the picker for the second row. Cancelling it keeps the typed "MA".
            Find<Button>(uc, "button2").PerformClick();
            Assert.Equal("MA", Find<TextBox>(uc, "IndexName1").Text);
            Find<ColorComboBox>(uc, "PlusColor0").SelectedColor = Color.Red;
            Find<ColorComboBox>(uc, "MinusColor0").SelectedColor = Color.Lime;
            Find<ColorComboBox>(uc, "PlusColor1").SelectedColor = Color.Yellow;
            Find<ColorComboBox>(uc, "MinusColor1").SelectedColor = Color.Blue;
            Find<Button>(uc, "BtnOK").PerformClick();

            Assert.True(centre.Visible);
            // A successful save also replaces the panel with a new one.
            Assert.NotSame(uc, Find<TongXiangUC>(centre, "TongXiangUC"));
            centre.Close();
            IndexLinePropertyManager read = new IndexLinePropertyManager();
            read.LoadParameter();
            // Both rows are saved into SingleDirectionParameter in row order, with their names and
            // colours paired by position.
            Assert.Equal(new[] { "MACD", "MA" }, read.SingleDirectionParameter.Select(r => r.IndexName));
            Assert.Equal(new[] { Color.Red.ToArgb(), Color.Yellow.ToArgb() }, read.SingleDirectionParameter.Select(r => r.PlusColor.ToArgb()));
            Assert.Equal(new[] { Color.Lime.ToArgb(), Color.Blue.ToArgb() }, read.SingleDirectionParameter.Select(r => r.MinusColor.ToArgb()));
        }
    }
}
