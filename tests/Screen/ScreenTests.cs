using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using BRITEZA.IndexCenterCore.Common;
using ToolCenter.Common;
using ToolCenter.StgyManageCenter;
using Xunit;

namespace Tests.Screen
{
    /// <summary>
    /// The screening centre's display settings and screening, each test on a fresh store in a folder
    /// of its own.
    /// </summary>
    public class ScreenTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "screen-" + Guid.NewGuid().ToString("N"));

        public ScreenTests()
        {
            IManagementFactory.DataFolder = folder;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.OfType<StgyToolCenterForm>().ToList())
                form.Dispose();
            IManagementFactory.DataFolder = null;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        static Strategy Stored(string name)
        {
            return IManagementFactory.GetInstance().GetStrategyManager().GetStrategyByName(name);
        }

        /// <summary>A shown screening centre with the strategy selected in its list and the page
        /// holding the control shown.</summary>
        static StgyTabsManage Open(string strategy, Func<StgyTabsManage, Control> page)
        {
            StgyToolCenterForm form = new StgyToolCenterForm();
            form.Show();
            StgyTabsManage manager = form.Controls.OfType<StgyTabsManage>().Single();
            manager.stgyTree.SelectedNode = manager.stgyTree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == strategy);
            manager.tabControl.SelectedTab = (TabPage)page(manager).Parent;
            return manager;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the action answering every message box it shows with OK when ok is set,
        /// else with Cancel; returns their texts.</summary>
        static List<string> Answering(bool ok, Action action)
        {
            List<string> texts = new List<string>();
            EventHandler idle = delegate
            {
                // Mono's MessageBox is a private Form type keeping its text in msgbox_text.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
                }
            };
            Application.Idle += idle;
            try
            {
                action();
            }
            finally
            {
                Application.Idle -= idle;
            }
            return texts;
        }

        static void Pick(ColorComboBox box, Color color)
        {
            box.SelectedIndex = box.Items.Cast<Color>().ToList().FindIndex(c => c.ToArgb() == color.ToArgb());
        }

        [Fact]
        public void ConfirmedDisplaySettingsAreSavedInTheStrategyAndShownAgain()
        {
            DisplayAtrributeUC uc = Open("放量上涨", m => m.displayUC).displayUC;
            Find<RadioButton>(uc, "radioButton5").Checked = true;
            Find<ComboBox>(uc, "comboBox1").SelectedIndex = 1;
            Find<Button>(uc, "iconButton9").PerformClick();
            Pick(Find<ColorComboBox>(uc, "colorComboBox1"), Color.Blue);
            Pick(Find<ColorComboBox>(uc, "colorComboBox2"), Color.Green);
            Find<CheckBox>(uc, "checkBox1").Checked = false;
            Find<RadioButton>(uc, "radioButton2").Checked = true;
            Assert.Equal(new[] { "保存显示属性成功!" }, Answering(true, () => Find<Button>(uc, "ConfirmButton").PerformClick()));

            IManagementFactory.DataFolder = folder;
            Strategy saved = Stored("放量上涨");
            Assert.Equal(9, saved.IconId);
            Assert.Equal(StrategyShow.UnSuccessBack, saved.ShowStyle);
            Assert.Equal(StrategyShowPos.TopWindow, saved.ShowType);
            Assert.Equal(Color.Blue.ToArgb(), saved.IconColor.ToArgb());
            Assert.Equal(Color.Green.ToArgb(), saved.CommentColor.ToArgb());
            Assert.False(saved.ShowComment);
            Assert.True(saved.ShowIcon);
            Assert.Equal(StrategyShowPos.Right, Stored("均线金叉").ShowType);

            uc = Open("放量上涨", m => m.displayUC).displayUC;
            Assert.True(Find<RadioButton>(uc, "radioButton5").Checked);
            Assert.Equal(1, Find<ComboBox>(uc, "comboBox1").SelectedIndex);
            Assert.True(Find<RadioButton>(uc, "radioButton2").Checked);
            Assert.Equal(Color.Blue.ToArgb(), Find<ColorComboBox>(uc, "colorComboBox1").SelectedColor.ToArgb());
            // Icon 9 is a dot: the preview shows it in the saved colour.
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)Find<PictureBox>(uc, "pictureBox1").Image).GetPixel(8, 8).ToArgb());
        }

        [Fact]
        public void RestoringTheDefaultsAsksFirstThenSavesThem()
        {
            Strategy strategy = Stored("均线金叉");
            strategy.IconId = 7;
            strategy.IconColor = Color.Blue;
            strategy.CommentColor = Color.Green;
            strategy.ShowType = StrategyShowPos.Top;
            strategy.ShowStyle = StrategyShow.UnSuccessBack;
            DisplayAtrributeUC uc = Open("均线金叉", m => m.displayUC).displayUC;
            Button restore = Find<Button>(uc, "RecoverToDefButton");

            Assert.Equal(new[] { "请点击确认恢复默认设置" }, Answering(false, restore.PerformClick));
            Assert.Equal(7, Stored("均线金叉").IconId);

            Assert.Equal(new[] { "请点击确认恢复默认设置", "已恢复默认设置!" }, Answering(true, restore.PerformClick));
            IManagementFactory.DataFolder = folder;
            strategy = Stored("均线金叉");
            Assert.Equal(1, strategy.IconId);
            Assert.Equal(Color.FromArgb(255, 45, 45).ToArgb(), strategy.IconColor.ToArgb());
            Assert.Equal(Color.Gray.ToArgb(), strategy.CommentColor.ToArgb());
            Assert.Equal(StrategyShowPos.Bottom, strategy.ShowType);
            Assert.Equal(StrategyShow.Success, strategy.ShowStyle);
            Assert.True(Find<RadioButton>(uc, "radioButton4").Checked);
        }
    }
}
