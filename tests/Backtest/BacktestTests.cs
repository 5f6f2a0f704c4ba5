/*
 * Drives the screening centre's back-test end to end on the sample quotes. Each test starts from
 * StoreTest's folder, a shown window holding StgyTabsManage on its evaluation tab, and a strategy
 * RISING added to the strategy list. Answers hooks Application.Idle and applies queued actions to
 * each new dialog in turn, keeping message-box texts. Expected() recomputes the signal outcomes
 * from the sample quotes on its own, so the counts the feature list shows can be compared with it.
 * Other tests cover period and industry choice, refusal without an exit rule, export and import,
 * and drawing limits of the charts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using BRITEZA.CoreManagement;
using BRITEZA.IndexCenterCore.Common;
using ToolCenter.SignalDistributing;
using ToolCenter.StgyManageCenter;
using Xunit;
using static Tests.Ui;

namespace Tests.Backtest
{
    /// <summary>
    /// The back-test in the screening centre's 策略评测 tab, driven through StgyTestUC's buttons.
    /// The strategy buys when the close rose by more than 3 % (CLOSE 大于 REF(CLOSE,1)*1.03) and
    /// exits at +5 %, -5 % or after 10 bars.
    /// </summary>
    public class BacktestTests : StoreTest
    {
        private readonly Form window = new Form();
        private readonly StgyTabsManage manage;

        public BacktestTests() : base("backtest")
        {
            // The synchronization context is installed before any control is built, so anything
            // posted through it runs on this thread's message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Directory.CreateDirectory(folder);
            // The code's start folder c:\ is no folder here, so Mono's file dialog opens on the
            // desktop folder, and stops on a message when that folder is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // The buy condition sits under an AND node, and the seller node is left without
            // children.
            Strategy rising = new Strategy { StrategyName = "RISING", BuyerNode = new LogicNode(LogicNodeType.AndNode), SellerNode = new LogicNode(LogicNodeType.AndNode) };
            rising.BuyerNode.Children.Add(new Condition1Node(0, 0, "CLOSE", 0, "REF(CLOSE,1)*1.03", ""));
            // WinnerValue and LoserValue are the percentages and Days the bar limit; Expected()
            // applies the same 5 %, 5 % and 10 bars.
            rising.WinnerLoserSellerpoint = new SellerPoint { WinnerValue = 5, LoserValue = 5, Days = 10 };
            Strategies.AddStrategy(rising);
            manage = new StgyTabsManage { Dock = DockStyle.Fill };
            window.Controls.Add(manage);
            window.Show();
            manage.tabControl.SelectedIndex = 1;
        }

        public override void Dispose()
        {
            window.Dispose();
            base.Dispose();
        }

        private StgyTestUC Uc
        {
            get { return manage.testUC; }
        }

        private void Click(string button)
        {
            Find<Button>(Uc, button).PerformClick();
        }

        /// <summary>Selects the strategy in the list and clicks 开始测评, confirming its notice.</summary>
        private Answers Start(string strategy, params Action<Form>[] more)
        {
            // The Ok for the start notice comes first, and any extra answers follow it. Disposing
            // Answers checks that every answer was used, and the object is returned so a test can
            // still read its Messages.
            manage.stgyTree.SelectedNode = Node(manage.stgyTree, strategy);
            using (Answers answers = new Answers(new[] { Answers.Ok }.Concat(more).ToArray()))
            {
                Click("startButton");
                return answers;
            }
        }

        private string Feature(string label)
        {
            // Single fails the test when the label is missing or appears twice in LVCharacter.
            ListView list = Private<ListView>(Uc, "LVCharacter");
            return list.Items.Cast<ListViewItem>().Single(i => i.SubItems[0].Text == label).SubItems[1].Text;
        }

        /// <summary>The outcome counts (success, failure, unfinished) of the strategy, read from the sample CSV.</summary>
        private static int[] Expected()
        {
            // counts[0] is success, [1] failure and [2] unfinished. Column 3 is read as the close,
            // 1 as the high and 2 as the low. For example, a previous close of 10 and a close of
            // 10.4 (above 10.3) buys at 10.4. A later low of 9.88 or below fails it, and a high of
            // 10.92 or above succeeds; with neither, the tenth bar's close decides.
            int[] counts = new int[3];
            foreach (float[][] bars in SampleQuotes().Select(q => q.Value))
            {
                // Starts at 1 because each signal needs the previous bar's close.
                for (int i = 1; i < bars.Length; i++)
                {
                    float buy = bars[i][3];
                    if (buy <= bars[i - 1][3] * 1.03f)
                    {
                        continue;
                    }
                    int outcome = 2;
                    // The scan stops at the first exit; a buy with fewer than 10 later bars and no
                    // exit stays unfinished.
                    for (int j = i + 1; j < bars.Length && j <= i + 10 && outcome == 2; j++)
                    {
                        // The low is checked before the high, so a bar that touches both counts as
                        // a failure.
                        if (bars[j][2] <= buy * (1 - 5f / 100))
                            outcome = 1;
                        else if (bars[j][1] >= buy * (1 + 5f / 100))
                            outcome = 0;
                        else if (j == i + 10)
                            outcome = bars[j][3] > buy ? 0 : 1;
                    }
                    counts[outcome]++;
                }
            }
            return counts;
        }

        [Fact]
        public void TheBacktestShowsTheTradesTheExitRuleImpliesWithStockNames()
        {
            Start("RISING");

            int[] expected = Expected();
            Assert.Equal("6", Feature("测试品种:"));
            Assert.Equal(expected.Sum().ToString(), Feature("共发出信号:"));
            Assert.Equal(expected[0].ToString(), Feature("成功信号:"));
            Assert.Equal(expected[1].ToString(), Feature("失败信号:"));
            Assert.Equal(expected[2].ToString(), Feature("未完成信号:"));
            // Every outcome must occur at least once, so the sample data exercises all three exit
            // paths.
            Assert.True(expected.All(n => n > 0));

            // Tab 2 holds StatText; after BtnRefurbish the number of non-empty lines there must
            // equal the signal total.
            Private<TabControl>(Uc, "TabCtrl").SelectedIndex = 2;
            Click("BtnRefurbish");
            string[] lines = Private<RichTextBox>(Uc, "StatText").Lines.Where(l => l != "").ToArray();
            Assert.Equal(expected.Sum(), lines.Length);
            // A line for 000858 with its name shows names are resolved from the sample stock list.
            Assert.Contains(lines, l => l.StartsWith("股票代码: 000858, 股票名称: 五粮液, 买入日期: 2025-"));
        }

        [Fact]
        public void TheChosenPeriodAndIndustriesReachTheEvaluation()
        {
            Private<ComboBox>(Uc, "dataTypeComboBox").SelectedItem = "周线";
            // The range dialog is answered by ticking two industries and accepting; the text box
            // then lists each one followed by a semicolon.
            using (new Answers(form =>
            {
                CheckedListBox list = form.Controls.OfType<CheckedListBox>().Single();
                list.SetItemChecked(list.Items.IndexOf("酿酒"), true);
                list.SetItemChecked(list.Items.IndexOf("房地产"), true);
                ((Button)form.AcceptButton).PerformClick();
            }))
            {
                Click("rangeButton");
            }
            Assert.Equal("酿酒;房地产;", Private<TextBox>(Uc, "RangeTextBox").Text);

            Start("RISING");

            Evaluation evaluation = Private<Evaluation>(Uc, "evaluation");
            Assert.Equal(DATA_TYPE.WEEK, evaluation.DataType);
            Assert.Equal(new[] { "酿酒", "房地产" }, evaluation.IndustryList.Select(i => i.IndustryName));
            // The two chosen industries give 4 selected instruments.
            Assert.Equal("4", Feature("选中品种:"));
            // Weekly bars end on Fridays, the last one on the data's last day.
            Assert.All(Private<EvaluationResult>(Uc, "result").EvaluationStockList, t => Assert.True(t.BuyDate == 202512310000
                || DateTime.ParseExact((t.BuyDate / 10000).ToString(), "yyyyMMdd", null).DayOfWeek == DayOfWeek.Friday));
        }

        [Fact]
        public void AStrategyWithoutExitRuleIsRefused()
        {
            // The clone keeps the buy condition and drops only the exit rule; RefreshList puts
            // NOEXIT into the tree so Start can select it.
            Strategy noExit = Strategies.GetStrategyByName("RISING").Clone();
            noExit.StrategyName = "NOEXIT";
            noExit.WinnerLoserSellerpoint = null;
            Strategies.AddStrategy(noExit);
            manage.RefreshList();

            // The second Ok confirms the refusal; its text is the last message kept, and no result
            // is stored.
            Answers answers = Start("NOEXIT", Answers.Ok);

            Assert.Equal("没有设置与买入相关的卖出条件, 无法评测", answers.Messages.Last());
            Assert.Null(Private<EvaluationResult>(Uc, "result"));
        }

        [Fact]
        public void ExportThenImportGivesTheSameResult()
        {
            Start("RISING");
            // button5 writes the export, and the .dat beside the chosen file is what button1 of a
            // second StgyTestUC reads back.
            using (new Answers(Answers.FileName(Path.Combine(folder, "result.txt")), Answers.Ok))
            {
                Click("button5");
            }

            using (Form second = new Form())
            {
                StgyTestUC other = new StgyTestUC();
                second.Controls.Add(other);
                second.Show();
                using (new Answers(Answers.FileName(Path.Combine(folder, "result.dat"))))
                {
                    Find<Button>(other, "button1").PerformClick();
                }
                // Both results are serialised with DataContractSerializer and compared as Base64,
                // so every data member must match.
                Assert.Equal(Xml(Private<EvaluationResult>(Uc, "result")), Xml(Private<EvaluationResult>(other, "result")));
            }
        }

        [Fact]
        public void TheResultIsExportedBesideTheChosenFileInAFolderNamedWithTxt()
        {
            Start("RISING");
            // The folder name contains .txt, so only the file's own extension may be changed to
            // .dat.
            string chosen = Path.Combine(folder, "a.txt.d", "result.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(chosen));
            using (new Answers(Answers.FileName(chosen), Answers.Ok))
            {
                Click("button5");
            }

            Assert.True(File.Exists(Path.ChangeExtension(chosen, ".dat")));
        }

        [Fact]
        public void TheTextExportWritesOneLinePerTrade()
        {
            Start("RISING");
            string file = Path.Combine(folder, "trades.txt");
            using (new Answers(Answers.FileName(file), Answers.Ok))
            {
                Click("button2");
            }

            string[] lines = File.ReadAllLines(file);
            Assert.Equal("股票代码 | 买入日期 | 买入价格 | 卖出日期 | 卖出价格", lines[0]);
            // One line per trade follows the header line.
            Assert.Equal(Private<EvaluationResult>(Uc, "result").EvaluationStockList.Count, lines.Length - 1);
        }

        [Fact]
        public void MovingTheMouseOrCursorOverTheChartBeforeARunFailsNot()
        {
            // OnMouseMove is protected, so it is invoked through reflection on the chart's picture
            // before any run has filled it.
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Private<PictureBox>(Uc, "Picture"), new object[] { new MouseEventArgs(MouseButtons.None, 0, 50, 50, 0) });
            SignalDistributingGraph graph = Private<SignalDistributingGraph>(Uc, "SignalGraph");
            // The test passes as long as none of these moves throws with no data.
            graph.MoveLeft(Keys.Left, false);
            graph.MoveLeft(Keys.Left, false);
            graph.MoveRight(Keys.Right, false);
        }

        [Fact]
        public void TheSignalChartDrawsAVeryWidePriceRange()
        {
            using (Bitmap picture = new Bitmap(800, 600))
            using (Graphics g = Graphics.FromImage(picture))
            {
                // The dates are in yyyyMMddHHmm form, spanning 2025.
                SignalDistributingGraph graph = new SignalDistributingGraph(g) { StartHisDate = 202501010000, EndHisDate = 202512310000, Area = new Rectangle(0, 0, 800, 600) };
                graph.SetData();
                graph.SetGuidData(new EvaluationResult { SignList = new List<EvaluationSignal>() });
                float[] highs = Private<BaseKLine>(graph, "Data").HisData.HighData;
                // A last high of 100000 stretches the price range far beyond the samples; Draw
                // must still finish without throwing.
                highs[highs.Length - 1] = 100000;
                graph.Draw();
            }
        }

        /// <summary>Draws the yield chart of the statistic on a white picture and tells whether it drew (filled it black).</summary>
        private static bool DrawsYield(float[] best, float[] worst, float[] profit, float[] loss, float[] average)
        {
            // The picture is cleared white first, so black at (395, 295) can come only from
            // YieldGraph.Draw.
            using (Bitmap picture = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.White);
                    ProfitStatistic statistic = new ProfitStatistic { Count = new int[best.Length], ProportionOfBest = best, ProportionOfWorst = worst, AverageProfit = profit, AverageLoss = loss, AverageResult = average };
                    new YieldGraph(g) { Area = new Rectangle(0, 0, 400, 300), Active = true, Data = statistic }.Draw();
                }
                return picture.GetPixel(395, 295).ToArgb() == Color.Black.ToArgb();
            }
        }

        [Fact]
        public void TheYieldChartDrawsOnePeriodAndAPeriodWithoutLoss()
        {
            Assert.True(DrawsYield(new[] { 60f }, new[] { 40f }, new[] { 3f }, new[] { -2f }, new[] { 1f }));
            // The second case adds a period with 100 best, 0 worst and 0 average loss, a period
            // without a loss.
            Assert.True(DrawsYield(new[] { 100f, 60f }, new[] { 0f, 40f }, new[] { 3f, 4f }, new[] { 0f, -2f }, new[] { 3f, 1.6f }));
        }

        private static string Xml(EvaluationResult result)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The serialised XML is returned as Base64 so two results compare as plain
                // strings.
                new DataContractSerializer(typeof(EvaluationResult)).WriteObject(stream, result);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }

    /// <summary>
    /// Answers, in order, the dialogs that open while it lives (not the progress dialog, which the
    /// back-test closes itself), and keeps the text of each message box.
    /// </summary>
    sealed class Answers : IDisposable
    {
        public static readonly Action<Form> Ok = form => ((Button)form.AcceptButton).PerformClick();

        /// <summary>Types the path into a file dialog's name box and accepts it.</summary>
        public static Action<Form> FileName(string path)
        {
            return form =>
            {
                // Single fails unless the file dialog has exactly one ComboBox with the DropDown
                // style, the name box.
                form.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Ok(form);
            };
        }

        public readonly List<string> Messages = new List<string>();
        private readonly Queue<Action<Form>> answers;
        private readonly HashSet<Form> seen;

        public Answers(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            // Forms already open are marked as seen, so only dialogs opened later are answered.
            seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Application.Idle += Answer;
        }

        private Form current;
        private Action<Form> given;
        private DateTime givenAt;

        private void Answer(object sender, EventArgs e)
        {
            if (current != null && current.Visible)
            {
                // Mono's file dialog may drop an answer given before it has finished filling
                // itself: give it again until the dialog closes.
                if (DateTime.Now - givenAt > TimeSpan.FromMilliseconds(500))
                {
                    givenAt = DateTime.Now;
                    given(current);
                }
                return;
            }
            // The last visible, unseen form other than the progress dialog is taken as the newest
            // dialog; once the answers run out, further dialogs are left alone.
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f) && !(f is ProgressBarUC));
            if (form == null || answers.Count == 0)
            {
                return;
            }
            seen.Add(form);
            // Only forms for which MessageText gives text add to Messages.
            string text = MessageText(form);
            if (text != null)
            {
                Messages.Add(text);
            }
            current = form;
            given = answers.Dequeue();
            givenAt = DateTime.Now;
            given(form);
        }

        public void Dispose()
        {
            Application.Idle -= Answer;
            // The test fails if some queued answer was never used.
            Assert.Empty(answers);
        }
    }
}
