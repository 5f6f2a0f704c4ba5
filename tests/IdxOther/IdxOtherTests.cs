/*
 * Drives the indicator platform's editors and the horizontal calculation centre through their
 * controls, then checks what the indicator store and the horizontal manager hold. Horizontal
 * indicators are first compiled and saved with StoreHorizontal. OpenCentre then opens the centre
 * with a row selected by its text, and List, LastTime, Button and Idle read the centre's controls
 * by name. A calculation started from the centre runs while messages are pumped, so those tests
 * wait until Idle holds before reading results. Some tests assign IManagementFactory.DataFolder to
 * folder before they read the manager or the stored strategies.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using BRITEZA.IndexCenterCore.Common;
using ToolCenter.IdxManageCenter;
using Xunit;
using static Tests.Ui;

namespace Tests.IdxOther
{
    /// <summary>
    /// External and horizontal indicators: their editors opened from the indicator platform, and
    /// the horizontal calculation centre, on a fresh store in a folder of its own.
    /// </summary>
    public class IdxOtherTests : StoreTest
    {
        public IdxOtherTests() : base("idxother")
        {
        }

        /// <summary>
        /// The manager is fetched from the factory on each read and never cached, so a read after
        /// DataFolder is reassigned goes through the factory again.
        /// </summary>
        private static IHorizontalIndexManager Horizontal
        {
            get { return IManagementFactory.GetInstance().GetHorizontalIndexManager(); }
        }

        /// <summary>Runs the action on the editor of the next modal dialog.</summary>
        private static void WhenEditorShown(Action<SimpleIdxEditorUC> action)
        {
            // Only a modal form matches. Its editor must be the one SimpleIdxEditorUC among the
            // form's direct controls, since Single throws on none or several.
            WhenShown<Form>(form => action(form.Controls.OfType<SimpleIdxEditorUC>().Single()), form => form.Modal);
        }

        private static void StoreHorizontal(string name, string formula)
        {
            // An empty string from ComplieIndex is required here; the editor test compares a
            // non-empty result with the editor's error text.
            Assert.Equal("", Indexes.ComplieIndex(new IndexInfo { Name = name, Content = formula, IndexType = IndexType.HengxiangZhibiao }, true));
            Indexes.SaveIndexes();
        }

        /// <summary>The calculation centre, shown, with the indicator of that name selected.</summary>
        private static StatisticCalcCenterForm OpenCentre(string selected)
        {
            StatisticCalcCenterForm centre = new StatisticCalcCenterForm();
            centre.Show();
            // Every row is visited, so only rows whose text equals the name end up selected. A
            // null name selects none, which is how the no-selection test opens the centre.
            foreach (ListViewItem item in List(centre).Items)
            {
                item.Selected = item.Text == selected;
            }
            return centre;
        }

        private static ListView List(Form centre)
        {
            return Find<ListView>(centre, "statisticIndexListView");
        }

        private static string LastTime(Form centre, string name)
        {
            // The row's third column holds the result time, or 无结果值 when there is none. Single
            // throws if the name is absent or listed twice.
            return List(centre).Items.Cast<ListViewItem>().Single(i => i.Text == name).SubItems[2].Text;
        }

        private static Button Button(Form centre, string name)
        {
            return Find<Button>(centre, name);
        }

        private static bool Idle(Form centre)
        {
            // During a calculation the close button reads 停止 and stops the run, so both its text
            // and its enabled state must be back before the centre counts as idle.
            return Button(centre, "closeButton").Text == "关闭" && Button(centre, "closeButton").Enabled;
        }

        /// <summary>
        /// Runs once for an external (Custom) and once for a horizontal indicator. The IndexType
        /// value doubles as the position of that type's node in the tree. A name typed as mine is
        /// stored and listed as MINE. The rename to MINE2 must replace the entry rather than copy
        /// it, and must keep its description.
        /// </summary>
        [Theory]
        [InlineData("新建外部指标", IndexType.Custom)]
        [InlineData("新建横向指标", IndexType.HengxiangZhibiao)]
        public void EditorSavesANewIndicatorAndAnEditThatTheListShows(string command, IndexType type)
        {
            using (IdxToolCenterForm platform = new IdxToolCenterForm())
            {
                platform.Show();
                IdxTabsManage manager = Find<IdxTabsManage>(platform, "idxTabsManage1");
                string refused = null;
                // The handler is set before the menu click because the modal editor blocks the
                // click until it closes. Inside it, the unbound N makes Confirm refuse and the
                // error is captured; a valid formula then saves.
                WhenEditorShown(editor =>
                {
                    editor.idxname_textbox.Text = "mine";
                    editor.describe_textBox.Text = "收盘价均线";
                    editor.formula_textBox.Text = "X:MA(CLOSE,N);";
                    editor.Confirm.PerformClick();
                    refused = editor.errorText.Text;
                    editor.formula_textBox.Text = "X:MA(CLOSE,5);";
                    editor.Confirm.PerformClick();
                });
                Item(manager.indexTree.ContextMenuStrip, command).PerformClick();

                // The refusal must equal what compiling the same formula reports, so the test
                // holds whatever the wording is.
                Assert.Equal(Indexes.ComplieIndex(new IndexInfo { Content = "X:MA(CLOSE,N);" }, false), refused);
                Assert.Equal(new[] { "MINE" }, Listed(manager.indexTree.Nodes[(int)type]));
                Assert.Equal(type, Indexes.GetIndexInfo("MINE").IndexType);

                WhenEditorShown(editor =>
                {
                    Assert.Equal("X:MA(CLOSE,5);", editor.formula_textBox.Text);
                    editor.idxname_textbox.Text = "MINE2";
                    editor.Confirm.PerformClick();
                });
                manager.OpenOtherEditor(type, "MINE");

                Assert.Equal(new[] { "MINE2" }, Listed(manager.indexTree.Nodes[(int)type]));
                Assert.Null(Indexes.GetIndexInfo("MINE"));
                Assert.Equal("收盘价均线", Indexes.GetIndexInfo("MINE2").Description);
            }
        }

        [Fact]
        public void CalculatingWithoutASelectionAsksForOne()
        {
            StoreHorizontal("HX", "X:CLOSE;");
            // A null name leaves every row unselected. AnswerMessage answers the message box with
            // OK and returns its text.
            using (StatisticCalcCenterForm centre = OpenCentre(null))
            {
                Func<string> message = AnswerMessage(DialogResult.OK);
                Button(centre, "calcButton").PerformClick();
                Assert.Equal("请选择至少一个横向指标", message());
                Assert.Equal("无结果值", LastTime(centre, "HX"));
            }
        }

        [Fact]
        public void CalculationReportsItsProgressToOneAndShowsTheTimeOfItsData()
        {
            StoreHorizontal("HX", "X:CLOSE;");
            using (StatisticCalcCenterForm centre = OpenCentre("HX"))
            {
                Button(centre, "calcButton").PerformClick();
                Assert.True(Ui.PumpUntil(() => Idle(centre)));
                // The private progress field rate ends at exactly 1 when the run finishes.
                Assert.Equal(1f, Private<float>(centre, "rate"));
                Assert.Equal("2025-12-31 00:00", LastTime(centre, "HX"));
                centre.Close();
            }
            // The stored MaxTime 202512310000 is the list's 2025-12-31 00:00 as yyyyMMddHHmm
            // digits. It holds one value per sample stock, six in all, and with X:CLOSE the value
            // for 600000 is its close, 6.71.
            IManagementFactory.DataFolder = folder;
            HorizontalIndex read = Horizontal.Indexes.Single();
            Assert.Equal(202512310000, read.MaxTime);
            Assert.Equal(6, read.Values.Count);
            Assert.Equal(6.71f, read.Values.Single(v => v.Stock.StockCode == "600000").Value);
        }

        [Fact]
        public void StopEndsARunningCalculationWithoutResults()
        {
            // Each statement sums every close so far: a calculation long enough to stop.
            StoreHorizontal("SLOW", string.Concat(Enumerable.Repeat("S:=SUM(CLOSE,0);", 100)) + "X:S;");
            using (StatisticCalcCenterForm centre = OpenCentre("SLOW"))
            {
                Button(centre, "calcButton").PerformClick();
                Assert.Equal("停止", Button(centre, "closeButton").Text);
                // Closing mid-run is refused with a message and the form stays visible. The close
                // button, now 停止, stops the run instead, and a stopped run leaves no result.
                Assert.Equal(new[] { "在计算过程中不允许关闭窗口" }, Messages(centre.Close));
                Assert.True(centre.Visible);
                Button(centre, "closeButton").PerformClick();
                Assert.True(Ui.PumpUntil(() => Idle(centre)));
                Assert.Equal("无结果值", LastTime(centre, "SLOW"));
            }
        }

        [Fact]
        public void ClearingDataResetsTheSelectedResults()
        {
            StoreHorizontal("HX", "X:CLOSE;");
            float rate = 0;
            bool running = true;
            // Calculates through the manager directly, so the centre opens with a result already
            // listed. rate and running go by ref, with running true.
            Horizontal.CalcHorizontalIndex("HX", DATA_TYPE.NEW, 0, 0, ref rate, ref running);
            using (StatisticCalcCenterForm centre = OpenCentre("HX"))
            {
                Assert.Equal("2025-12-31 00:00", LastTime(centre, "HX"));
                Button(centre, "clearDataButton").PerformClick();
                Assert.Equal("无结果值", LastTime(centre, "HX"));
                // Clearing resets both the listed time and the stored MaxTime to 0.
                Assert.Equal(0, Horizontal.Indexes.Single().MaxTime);
            }
        }
    }
}
