using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using ToolCenter.Common;
using ToolCenter.IdxManageCenter;
using Xunit;

namespace Tests.Styles
{
    public class StyleDialogTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "styles-" + Guid.NewGuid().ToString("N"));

        public StyleDialogTests()
        {
            IManagementFactory.DataFolder = folder;
            StyleReset.Clear();
        }

        public void Dispose()
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the action once on the first visible open form of type T (a modal dialog's loop is idle).</summary>
        internal static void WhenShown<T>(Action<T> action, Func<T, bool> which = null) where T : Form
        {
            EventHandler idle = null;
            idle = delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (form != null)
                {
                    Application.Idle -= idle;
                    action(form);
                }
            };
            Application.Idle += idle;
        }

        /// <summary>The indicator platform, shown, with the page of that title selected.</summary>
        private static IdxToolCenterForm OpenCentre(string tab)
        {
            IdxToolCenterForm centre = new IdxToolCenterForm();
            centre.Show();
            TabControl tabs = centre.Controls.Find("idxTabsManage1", true).OfType<IdxTabsManage>().Single().tabControl;
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == tab);
            return centre;
        }

        [Fact]
        public void LineStyleChosenInTheDialogIsSavedAndReadBack()
        {
            using (IdxToolCenterForm centre = OpenCentre("指标线型"))
            {
                IdxStyleUC uc = centre.Controls.Find("IdxStyleUC", true).OfType<IdxStyleUC>().Single();
                WhenShown<SelectStylesForm>(form =>
                {
                    Panel rows = Find<Panel>(form, "linePanel");
                    Find<TextBox>(rows, "IndexName0").Text = "MACD";
                    Find<ColorComboBox>(rows, "PlusColor0").SelectedColor = Color.Yellow;
                    Find<ColorComboBox>(rows, "MinusColor0").SelectedColor = Color.Blue;
                    Find<NumericUpDown>(rows, "LineWidth0").Value = 3;
                    Find<ComboBox>(rows, "LineStyle0").SelectedIndex = (int)LineStyle.Dotted;
                    Find<Button>(rows, "BtnOK").PerformClick();
                });
                Find<Button>(uc, "BtnLine").PerformClick();
                Find<Button>(uc, "button10").PerformClick();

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
        public void TongXiangSavesBothRowsAndRefusesAnEmptyDefinition()
        {
            IdxToolCenterForm centre = OpenCentre("同向双线");
            TongXiangUC uc = centre.Controls.Find("TongXiangUC", true).OfType<TongXiangUC>().Single();

            string message = null;
            WhenShown<Form>(box =>
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                message = (string)text?.GetValue(box);
                box.Close();
            }, box => box.GetType().Name == "MessageBoxForm");
            Find<Button>(uc, "BtnOK").PerformClick();
            Assert.Equal("参数定义不完整", message);
            Assert.True(centre.Visible);

            WhenShown<FmSelectIndex>(picker =>
            {
                ListBox list = Find<ListBox>(picker, "IndexList");
                Assert.Contains("MACD", list.Items.Cast<string>());
                list.SelectedItem = "MACD";
                Find<Button>(picker, "BtnOK").PerformClick();
            });
            Find<Button>(uc, "button1").PerformClick();
            Find<TextBox>(uc, "IndexName1").Text = "MA";
            Find<ColorComboBox>(uc, "PlusColor0").SelectedColor = Color.Red;
            Find<ColorComboBox>(uc, "MinusColor0").SelectedColor = Color.Lime;
            Find<ColorComboBox>(uc, "PlusColor1").SelectedColor = Color.Yellow;
            Find<ColorComboBox>(uc, "MinusColor1").SelectedColor = Color.Blue;
            Find<Button>(uc, "BtnOK").PerformClick();

            Assert.True(centre.IsDisposed);
            IndexLinePropertyManager read = new IndexLinePropertyManager();
            read.LoadParameter();
            Assert.Equal(new[] { "MACD", "MA" }, read.SingleDirectionParameter.Select(r => r.IndexName));
            Assert.Equal(new[] { Color.Red.ToArgb(), Color.Yellow.ToArgb() }, read.SingleDirectionParameter.Select(r => r.PlusColor.ToArgb()));
            Assert.Equal(new[] { Color.Lime.ToArgb(), Color.Blue.ToArgb() }, read.SingleDirectionParameter.Select(r => r.MinusColor.ToArgb()));
        }
    }
}
