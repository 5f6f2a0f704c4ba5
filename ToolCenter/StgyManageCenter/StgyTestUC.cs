/*
 * Runs the strategy evaluation screen: the user picks a date span, a bar period and an industry
 * range, and the start button runs the strategy manager's Evaluate on a BackgroundWorker while a
 * modal progress dialog is shown. The shared evaluation object gathers these settings from each
 * control's change handler, and the EvaluationResult that comes back, or one imported from a .dat
 * file, is kept in result. ShowResult then fills whichever tab is selected: a feature list, or a
 * signal or yield graph painted into Picture, while the per-stock text listing is built only on
 * request. A result can be saved as a serialized .dat file or as plain text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ToolCenter.SignalDistributing;

using BRITEZA.IndexCenterCore.Common;
using BRITEZA.CoreManagement;

using BRITEZA.Foundation.Utils;
using BRITEZA.Foundation.Log;

using System.IO;


namespace ToolCenter.StgyManageCenter
{
    public partial class StgyTestUC : UserControl
    {
        /// <summary>
        /// 获得策略名称事件关联的委托
        /// </summary>
        public event AddSelectedStrategy AddSelection;
        /// <summary>
        /// Handlers receive the string by reference and write the chosen strategy name into it;
        /// startButton_Click passes an empty string and treats it still being empty afterwards as
        /// no strategy chosen.
        /// </summary>
        public delegate void AddSelectedStrategy(ref String styName);
        /// <summary>
        /// Industries chosen through the range dialog; null or empty stands for the default full
        /// range and is passed as-is to evaluation.IndustryList when a run starts.
        /// </summary>
        List<IndustryInfo> list_IndustryInfo;
        /// <summary>
        /// Settings object shared by the UI handlers and the worker: the date pickers, the period
        /// box and the start button write into it, and DoWork hands it to Evaluate.
        /// </summary>
        Evaluation evaluation;
       
        DATA_TYPE data_type;
        /// <summary>
        /// Strategy manager from the management factory, used both to look up a strategy by name
        /// and to run the evaluation.
        /// </summary>
        IStrategyManager styMgr;

        /// <summary>
        /// Chooses which of the two graph objects Picture_Paint and Picture_Resize work with;
        /// gtUnknow and gtYield both fall through to the yield graph.
        /// </summary>
        private enum GraphType
        {
            gtSignal = 0,
            gtYield = 1,
            gtUnknow = 2,
        }

        /// <summary>
        /// Starts as gtUnknow, so the yield graph is the one painted until a signal view is chosen.
        /// </summary>
        private GraphType graphType = GraphType.gtUnknow;
        /// <summary>
        /// Last result from an evaluation or an import; it stays null until then, and every display
        /// and export method returns early while it is null.
        /// </summary>
        EvaluationResult result;

        /// <summary>曲线图对象</summary>
        YieldGraph Graph;
        /// <summary>
        /// Signal graph; it also receives mouse and arrow-key input, which the yield graph does
        /// not.
        /// </summary>
        private SignalDistributingGraph SignalGraph;

        /// <summary>
        /// One dialog instance reused for every run: startButton_Click shows it modally and
        /// WorkerCompleted closes it.
        /// </summary>
        private ProgressBarUC progressBar = new ProgressBarUC();

        /// <summary>
        /// Replaced by a new instance when a run is cancelled from the progress dialog, so
        /// InitBackgroundWorker must be called for every new instance to attach its handlers.
        /// </summary>
        private BackgroundWorker backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Set by the stop button and by leaving the control; ShowStatData reads it between rows
        /// while it pumps messages, and clears it when it starts and when it stops on it.
        /// </summary>
        private bool StopFlag;

        /// <summary>
        /// 服务条件控件的构造方法。
        /// </summary>
        public StgyTestUC()
        {
            evaluation = new Evaluation();
            // Picture_Paint hands each graph the paint Graphics before it draws, so this one only
            // stands in until then and is released at the end of the constructor.
            Graphics graphics = this.CreateGraphics();
            Graph = new YieldGraph(graphics);
            Graph.Area = this.ClientRectangle;

            SignalGraph = new SignalDistributingGraph(graphics);
            // The graphs are created before this call, so Picture_Resize, which returns early
            // while either is null, already finds both set if the designer code raises it.
            InitializeComponent();

            // Picture exists only after InitializeComponent, so the signal graph's area can be
            // taken from it only here.
            SignalGraph.Area = Picture.ClientRectangle;

            this.TabStop = false;

            styMgr = IManagementFactory.GetInstance().GetStrategyManager();

            data_type = DATA_TYPE.DAY;
            // The pickers' current values are copied in now because the ValueChanged handlers fire
            // only on later changes.
            evaluation.EvaluateStartTime = TimeUtils.LongwordDatetime(dateTimePicker1.Value);
            evaluation.EvaluateEndTime = TimeUtils.LongwordDatetime(dateTimePicker2.Value);
            evaluation.DataType = data_type;
            evaluation.IndustryList = null;
            // Setting the index raises dataTypeComboBox_SelectedIndexChanged, which sets data_type
            // and evaluation.DataType again from the box's text.
            dataTypeComboBox.SelectedIndex = 0;

            InitBackgroundWorker();
            InitControl();
            ShowSelectedRange();
            graphics.Dispose();
        }

        /// <summary>
        /// Sets up the feature list as a two-column details view: item name right-aligned, value
        /// left-aligned; ShowCharacter fills its rows.
        /// </summary>
        private void InitControl() {
            LVCharacter.GridLines = false;
            LVCharacter.FullRowSelect = true;
            LVCharacter.View = View.Details;
            LVCharacter.Scrollable = true;
            LVCharacter.MultiSelect = false;
            LVCharacter.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            LVCharacter.Columns.Add("评测内容", 150, HorizontalAlignment.Right);
            LVCharacter.Columns.Add("评测结果", 200, HorizontalAlignment.Left);
        }
       
        /// <summary>
        /// 开始时间改变触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            evaluation.EvaluateStartTime = TimeUtils.LongwordDatetime(dateTimePicker1.Value);
        }

        /// <summary>
        /// 结束时间改变触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {

            evaluation.EvaluateEndTime = TimeUtils.LongwordDatetime(dateTimePicker2.Value);

        }

        /// <summary>
        /// 创建股票范围的列表，用“;”分割
        /// </summary>
        private void ShowSelectedRange()
        {
            // An empty selection counts as the default range, just as a null one does.
            if (list_IndustryInfo == null || list_IndustryInfo.Count == 0)
            {
                RangeTextBox.Text = "默认范围(全部A股);";
            }
            else
            {
                // Each industry name is followed by a ';', so industries named X and Y show as
                // "X;Y;".
                StringBuilder sb = new StringBuilder();
                foreach (IndustryInfo info in list_IndustryInfo)
                {
                    sb.Append(info.IndustryName + ";");
                }
                if (sb.Length != 0)
                {
                    RangeTextBox.Text = sb.ToString();
                }
            }

        }

        /// <summary>
        /// 需要显示窗口时发生控件重绘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Picture_Paint(object sender, PaintEventArgs e)
        {
            // The graph draws with the Graphics of this paint event, so it must be handed over
            // before each Draw.
            if (graphType == GraphType.gtSignal)
            {
                SignalGraph.Graphics = e.Graphics;
                SignalGraph.Draw();
            }
            else
            {
                Graph.Graphics = e.Graphics;
                Graph.Draw(); 
            }
        }

        /// <summary>
        /// 鼠标按下键（监测是否为右键）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Picture_MouseDown(object sender, MouseEventArgs e)
        {
            
            // Giving Picture focus is what lets ProcessDialogKey send arrow keys to the signal
            // graph.
            Picture.Focus();
            if (e.Button == MouseButtons.Left)
            {
                // A left click goes to the signal graph even when the yield graph is the one
                // shown; Picture is repainted only when the graph reports that it needs it.
                SignalGraph.MouseDown(sender, e);
                if (SignalGraph.NeedRedraw)
                {
                    Picture.Invalidate();
                    return;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The menu opens at the cursor, in Picture's coordinates, and offers the two graph
                // views.
                contextMenuStrip1.Show(Picture, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Picture_MouseMove(object sender, MouseEventArgs e)
        {
            // Every move goes to the signal graph; repainting happens only when it reports a
            // change.
            SignalGraph.MouseMove(sender, e);
            if (SignalGraph.NeedRedraw)
            {
                Picture.Invalidate();
            }
        }

        /// <summary>
        ///  预览键按下
        /// </summary>
        /// <param name="keyData">按下的键的代码，以值形式表示。</param>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            //使键盘按键与鼠标行为一致
            if (Picture.Focused)
            {
                // Ctrl+Left calls MoveLeft with true, while a plain Left arrow calls it with false.
                if (keyData == (Keys.Control | Keys.Left))
                {
                    // These keys mirror the mouse actions on the signal graph: Up zooms in, Down
                    // zooms out, and Left and Right move the view.
                    SignalGraph.MoveLeft(Keys.Left, true);
                }
                else if (keyData == (Keys.Control | Keys.Right))
                {
                    SignalGraph.MoveRight(Keys.Right, true);
                }
                else if (keyData == (Keys.Up))
                {
                    SignalGraph.ZoomIn();
                }
                else if (keyData == (Keys.Down))
                {
                    SignalGraph.ZoomOut();
                }
                else if (keyData == (Keys.Left))
                {
                    SignalGraph.MoveLeft(Keys.Left, false);
                }
                else if (keyData == (Keys.Right))
                {
                    SignalGraph.MoveRight(Keys.Right, false);
                }
                if (SignalGraph.NeedRedraw)
                {
                    Picture.Invalidate();
                }

                // While Picture has focus every dialog key is consumed here, Tab and Escape
                // included, so Escape cancels a run only when Picture is not focused.
                return true;
            }
            else
            {
                if       (keyData == Keys.Escape && backgroundWorker.IsBusy)
                {
                    // CancelAsync only sets the worker's CancellationPending flag.
                    backgroundWorker.CancelAsync();
                }
                return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// 点击图例1事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSignal_Click(object sender, EventArgs e)
        {
            if (result == null)
            {
                return;
            }

            // The same sequence as ShowGraph, reached from the context menu rather than from the
            // tab.
            graphType = GraphType.gtSignal;

            SignalGraph.StartHisDate = TimeUtils.LongwordDatetime(dateTimePicker1.Value);
            SignalGraph.EndHisDate = TimeUtils.LongwordDatetime(dateTimePicker2.Value);
            SignalGraph.Area = Picture.ClientRectangle;
            // SetData runs before SetGuidData, in the same order as in ShowGraph.
            SignalGraph.SetData();
            SignalGraph.SetGuidData(result);

            Picture.Invalidate();

        }

        /// <summary>
        /// 点击图例2事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemYield_Click(object sender, EventArgs e)
        {
            if (result == null)
            {
                return;
            }

            // The yield graph plots the result's profit statistic over Picture's current client
            // area.
            graphType = GraphType.gtYield;
            Graph.Active = true;
            Graph.Area = Picture.ClientRectangle;
            Graph.Data = result.ProfitStatistic;

            Picture.Invalidate();
        }

        /// <summary>
        /// 选择范围按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RangeButton_Click(object sender, EventArgs e)
        {
            ToolCenter.Common.PlatesSelectForm aForm = new ToolCenter.Common.PlatesSelectForm();
            // The selection is taken only when the form's submit button is clicked; closing it any
            // other way leaves list_IndustryInfo and the range text unchanged.
            aForm.OnSubmitButtonClick += (obj, arg) =>
            {
                this.list_IndustryInfo = aForm.SelectedIndustryInfo;
                ShowSelectedRange();
            };
            // The form opens with the current selection shown.
            aForm.SelectedIndustryInfo = list_IndustryInfo;
            aForm.StartPosition = FormStartPosition.CenterScreen;
            aForm.ShowDialog();
            aForm.Close();
         
        }
      

        #region 后台工作

        /// <summary>
        /// 加载的时候设置相应的控件可用属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StgyTestUC_Load(object sender, EventArgs e)
        {
            // Raises dataTypeComboBox_SelectedIndexChanged again, which sets data_type and
            // evaluation.DataType once more from the box's text.
            dataTypeComboBox.SelectedIndex = 0;
            
       
           

        }
        /// <summary>
        /// 策略测评线程
        /// </summary>
        private void InitBackgroundWorker()
        {
            // No progress is reported; the modal progress dialog is the only feedback while a run
            // is going.
            backgroundWorker.DoWork += new DoWorkEventHandler(DoWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkerCompleted);
            backgroundWorker.WorkerReportsProgress = false;
            backgroundWorker.WorkerSupportsCancellation = true;
        }

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; whatever Evaluate returns becomes e.Result in
            // WorkerCompleted, and an exception thrown here arrives there as e.Error.
            e.Result = styMgr.Evaluate(evaluation);

        }


        private void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (sender != backgroundWorker) return; // a cancelled run's worker

            // This runs on the UI thread; closing the progress dialog makes its ShowDialog call in
            // startButton_Click return.
            startButton.Enabled = true;

            progressBar.Close();
            // Reading Result rethrows an error of the evaluation, which is shown instead.
            if (e.Error != null)
            {
                MessageBox.Show("评测失败: " + e.Error.Message);
                return;
            }
            // The new result replaces any earlier one and is shown on whichever tab is selected.
            result = (EvaluationResult)e.Result;
            ShowResult();
        }

        #endregion

        /// <summary>
        /// 开始按钮点击触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startButton_Click(object sender, EventArgs e)
        {
          
            string strName = "";
            // Subscribers write the selected strategy name into strName.
            AddSelection(ref strName);
            if (strName == "")
            {
                MessageBox.Show("请选择一个策略");
                return;
            }

            // A Label treats '&' as a mnemonic marker, so doubling it makes a name such as "A&B"
            // show as typed.
            LblName.Text = "评测名称:" + strName.Replace("&", "&&");

            if (MessageBox.Show(String.Format("评测策略: {0}\n 停止评测, 请按\"Esc\"键", strName), "注意", MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
                return;
            }
            
            Strategy strategy = styMgr.GetStrategyByName(strName);
            // A strategy with no WinnerLoserSellerpoint is refused before any evaluation starts.
            if (strategy.WinnerLoserSellerpoint == null)
            {
                MessageBox.Show("没有设置与买入相关的卖出条件, 无法评测");
                return;
            }   
            startButton.Enabled = false;
            evaluation.StrategyName = strName;
            // The name and the industry range are copied in only now, at start; dates and period
            // are already kept current by their handlers.
            evaluation.IndustryList = list_IndustryInfo;
            backgroundWorker.RunWorkerAsync();
            // ShowDialog blocks here until WorkerCompleted closes the dialog or the user cancels
            // it.
            progressBar.ShowDialog();
            if (progressBar.Cancel)
            {
                // On cancel the old worker is dropped and a fresh one is wired up, so when the old
                // one completes, WorkerCompleted ignores it because its sender is no longer
                // backgroundWorker.
                backgroundWorker.CancelAsync();
                backgroundWorker.Dispose();
                backgroundWorker = new BackgroundWorker();
                InitBackgroundWorker();
                startButton.Enabled = true;
            }

      

        }

        /// <summary>
        /// 数据周期下拉框选项改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only 日线, 周线, 月线 and 年线 are in the list; text matching no case leaves data_type as it
            // was.
            switch (dataTypeComboBox.Text)
            {
                case "日线":
                    data_type = DATA_TYPE.DAY;
                    break;
                case "周线":
                    data_type = DATA_TYPE.WEEK;
                    break;
                case "1分钟线":
                    data_type = DATA_TYPE.MINUTE;
                    break;
                case "5分钟线":
                    data_type = DATA_TYPE.MINUTE5;
                    break;
                case "15分钟线":
                    data_type = DATA_TYPE.MINUTE15;
                    break;
                case "30分钟线":
                    data_type = DATA_TYPE.MINUTE30;
                    break;
                case "60分钟线":
                    data_type = DATA_TYPE.MINUTE60;
                    break;
                case "月线":
                    data_type = DATA_TYPE.MONTH;
                    break;
                case "年线":
                    data_type = DATA_TYPE.YEAR;
                    break;
            }
            evaluation.DataType = data_type;
        }

        /// <summary>
        /// 用于通过某个事件来重绘图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Picture_Resize(object sender, EventArgs e)
        {
            if (SignalGraph == null || Graph == null)
            {
                ///即系统第一次初始化的时候忽略
                return;
            }
            else
            {
                // Only the graph now in use gets the new size; the other gets its area again when
                // its view is chosen.
                if (graphType == GraphType.gtSignal)
                {
                    SignalGraph.Area = Picture.ClientRectangle;
                }
                else
                {
                    Graph.Area = Picture.ClientRectangle;
                }
                Picture.Invalidate();
            }
           
           
        }

        /// <summary>
        /// 显示策略特征
        /// </summary>
        private void ShowCharacter()
        {
            if (result == null)
            {
                return;
            }
            // Rows are added in a fixed order and filled from result.EvaluationFeature, each with
            // a label in the first column and the value in the second.
            ListViewItem[] lvItem = new ListViewItem[16];
            for (int i = 0; i < 16; i++)
            {
                lvItem[i] = new ListViewItem();
            }
            int q = 0;
            LVCharacter.Items.Clear();
            lvItem[q].SubItems[0].Text = "选中品种:";
            lvItem[q].SubItems.Add(result.EvaluationFeature.SelectedStockNum.ToString());
            LVCharacter.Items.Add(lvItem[q++]);

            lvItem[q].SubItems[0].Text = "测试品种:";
            lvItem[q].SubItems.Add(result.EvaluationFeature.StockNumInTest.ToString());
            LVCharacter.Items.Add(lvItem[q++]);

            lvItem[q].SubItems[0].Text = "发出信号股票数:";
            lvItem[q].SubItems.Add(result.EvaluationFeature.StockNumWithSignal.ToString());
            LVCharacter.Items.Add(lvItem[q++]);

            lvItem[q].SubItems[0].Text = "共发出信号:";
            lvItem[q].SubItems.Add(result.EvaluationFeature.TotalSignalNum.ToString());
            LVCharacter.Items.Add(lvItem[q++]);

            lvItem[q].SubItems[0].Text = "成功信号:";
            lvItem[q].SubItems.Add(result.EvaluationFeature.SuccessSignalNum.ToString());
            LVCharacter.Items.Add(lvItem[q++]);

            lvItem[q].SubItems[0].Text = "失败信号:";
            lvItem[q].SubItems.Add(result.EvaluationFeature.FailSignalNum.ToString());
            LVCharacter.Items.Add(lvItem[q++]);

            lvItem[q].SubItems[0].Text = "未完成信号:";
            lvItem[q].SubItems.Add(result.EvaluationFeature.UnfinishedSignalNum.ToString());
            LVCharacter.Items.Add(lvItem[q++]);

            // Rate as a percentage of all signals, 0 when there are none; with 30 successes out of
            // 120 signals it is 30 / 120 * 100 = 25, shown as "25%".
            float successRate = 0f;
            if (result.EvaluationFeature.TotalSignalNum != 0)
            {
                successRate = (float)result.EvaluationFeature.SuccessSignalNum / (float)result.EvaluationFeature.TotalSignalNum * 100;
            }
            lvItem[q].SubItems[0].Text = "总成功率:";
            lvItem[q].SubItems.Add(successRate.ToString() + "%");
            LVCharacter.Items.Add(lvItem[q++]);

            float gmaxyield = result.EvaluationFeature.MaxYield;
            // A MaxYield still at float.MinValue, or a MinYield still at float.MaxValue, is shown
            // as "-" rather than as a number.
            string strmaxyield = gmaxyield == float.MinValue ? "-" : gmaxyield.ToString() + "%";
            lvItem[q].SubItems[0].Text = "最大收益:";
            lvItem[q].SubItems.Add(strmaxyield);
            LVCharacter.Items.Add(lvItem[q++]);

            float gminyield = result.EvaluationFeature.MinYield;
            string strminyield = gminyield == float.MaxValue ? "-" : gminyield.ToString() + "%";
            lvItem[q].SubItems[0].Text = "最大亏损:";
            lvItem[q].SubItems.Add(strminyield);
            LVCharacter.Items.Add(lvItem[q++]);

            lvItem[q].SubItems[0].Text = "平均收益:";
            lvItem[q].SubItems.Add(result.EvaluationFeature.AverageYield.ToString() + "%");
            LVCharacter.Items.Add(lvItem[q++]);
        }

        /// <summary>
        /// 文本结果显示相关
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private string FormatLongwordDate(long date)
        {
            // Takes a number of the form YYYYMMDD and returns "YYYY-MM-DD" from its first four,
            // next two and next two digits; a number with fewer than eight digits makes Substring
            // throw ArgumentOutOfRangeException.
            string str = date.ToString();
            string year = str.Substring(0, 4);
            string month = str.Substring(4, 2);
            string day = str.Substring(6, 2);
            return String.Format("{0}-{1}-{2}", year, month, day);
        }

     
        /// <summary>
        /// 显示统计数据
        /// </summary>
        private void ShowStatData()
        {
            StopFlag = false;
            StatText.Clear();
            if (result == null)
            {
                return;
            }
             
            // Disabling the top panel and the read button while the loop pumps messages keeps a
            // new run or a second read from starting; the stop button stays enabled.
            CtrlActive(false);
            
            // One StockInfo is reused for all rows; its code and market are replaced on each pass.
            StockInfo stockinfo = new StockInfo("", MarketType.SH);

            for (int i = 0; i < result.EvaluationStockList.Count; i++)
            {
                // Pumping messages on each row is what lets the stop button or leaving the control
                // set StopFlag, and lets a disposal end the loop.
                Application.DoEvents();
                if (this == null)
                {
                    break;
                }
                else if (this.IsDisposed)
                {
                    break;
                }
                else if (StopFlag)
                {
                    StopFlag = false;
                    break;
                }

                // The code is parsed as an integer, so a code that is not all digits makes
                // Convert.ToInt32 throw.
                stockinfo.StockCode = result.EvaluationStockList[i].Stock.StockCode;
                // 需要保证stockinfo中的MarketType也被给出， 
                // 否则下面的查询代码需要自己从StockCode中解析出MarketType出来
                if (Convert.ToInt32(stockinfo.StockCode) >= 600000)
                {
                    // Codes of 600000 and above are taken as Shanghai and the rest as Shenzhen;
                    // for example 600036 gives SH and "000001", parsed as 1, gives SZ.
                    stockinfo.MarketType = MarketType.SH;
                }
                else
                {
                    stockinfo.MarketType = MarketType.SZ;
                }
                string stockname = BRITEZA.CoreManagement.CommonDataSource.DataSource.GetStockNameByStockCode(stockinfo);
                string rst;

                // The buy price uses "f2" and always shows two decimals (0.5 gives "0.50"), while
                // the sell price uses "##.##", which drops zeros (0.5 gives ".5", 0 gives an empty
                // string).
                rst = String.Format(
                    "股票代码: {0}, 股票名称: {1}, 买入日期: {2}, 买入价格: {3}, 卖出日期: {4}, 卖出价格: {5}",
                    result.EvaluationStockList[i].Stock.StockCode,
                    stockname,
                    FormatLongwordDate(result.EvaluationStockList[i].BuyDate),
                    result.EvaluationStockList[i].BuyPrice.ToString("f2"),
                    FormatLongwordDate(result.EvaluationStockList[i].SellDate),
                    result.EvaluationStockList[i].SellPrice.ToString("##.##"));

                StatText.AppendText(rst + "\n");
            }
            CtrlActive(true);
        }

        /// <summary>
        /// Fills only the selected tab: 0 the feature list, 1 the signal graph, 2 nothing, since
        /// the statistics text is built only by the read button, and any other index, such as -1
        /// with no tab selected, the feature list.
        /// </summary>
        private void ShowResult() {
            switch (TabCtrl.SelectedIndex) {
                case 0:
                    ShowCharacter();
                    break;
                case 1:
                    ShowGraph();
                    break;
                case 2:
                    break;
                default:
                    ShowCharacter();
                    break;
            }
        }

        /// <summary>
        /// Disabling PnlCtrl disables every control on the top bar, including the start, import and
        /// export buttons.
        /// </summary>
        private void CtrlActive(bool Active)
        {
            PnlCtrl.Enabled = Active;
            BtnRefurbish.Enabled = Active;
        }

        private void TabCtrl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            
        }

        /// <summary>
        /// 显示收益分布
        /// </summary>
        private void ShowGraph()
        {
            if (result == null)
            {
                return;
            }

            // Switching to the signal type makes Paint and Resize use SignalGraph from here on.
            graphType = GraphType.gtSignal;
            TimeUtils.LongwordDatetime(dateTimePicker1.Value);
            SignalGraph.StartHisDate = TimeUtils.LongwordDatetime(dateTimePicker1.Value);
            SignalGraph.EndHisDate = TimeUtils.LongwordDatetime(dateTimePicker2.Value);
            SignalGraph.Area = Picture.ClientRectangle;
            SignalGraph.SetData();
            SignalGraph.SetGuidData(result);

            Picture.Invalidate();
        }

        /// <summary>
        /// 导出数据按钮触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button5_Click(object sender, EventArgs e)
        {
            if (result == null)
            {
                return;
            }
            // Export also needs a non-empty ProfitStatistic count array, not just a result.
            if (result.ProfitStatistic.Count.Length == 0)
            {
                return;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = "c:\\";
            saveFileDialog1.Filter = "txt files (*.txt)|*.txt";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog1.FileName == string.Empty)
                {
                    MessageBox.Show("请输入文件名");
                    return;
                }
            }
            else
            {
                MessageBox.Show("取消导出");
                return;
            }
            
            saveFileDialog1.Dispose();
            
            //数据结果文件
            string FileName;
            // The file is written beside the chosen one with its extension made .dat. For example,
            // "C:\r\a.txt" becomes "C:\r\a.dat", and "C:\r\a" becomes "C:\r\a.dat".
            FileName = Path.ChangeExtension(saveFileDialog1.FileName, ".dat");
            ObjectSerializer.Save<EvaluationResult>(result, FileName);

            MessageBox.Show("导出成功");
        }

        /// <summary>
        /// 设置评测名称
        /// </summary>
        /// <param name="name"></param>
        public void SetLblName(string name) {
            // Same escaping as in startButton_Click, so '&' in the name shows as typed.
            LblName.Text = "评测名称:" + name.Replace("&", "&&");
        }
        
        /// <summary>
        /// 导入数据按钮触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.Filter = "dat files (*.dat)|*.dat";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A file that cannot be loaded keeps the previous result and ends with a message;
                // a path that no longer exists skips loading, and the previous result is shown
                // again.
                if (File.Exists(openFileDialog1.FileName))
                {
                    try
                    {
                        result = ObjectSerializer.Load<EvaluationResult>(openFileDialog1.FileName);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("文件格式错误");
                        return;
                    }
                   
                }
                // The loaded result replaces the current one and is shown on the selected tab.
                ShowResult();

                
            }
        }

        /// <summary>
        /// 停止显示按钮触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnStop_Click(object sender, EventArgs e)
        {
            StopFlag = true;
        }

        /// <summary>
        /// 读取数据按钮触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRefurbish_Click(object sender, EventArgs e)
        {
            // ShowStatData returns early without re-enabling the controls when there is no result,
            // so this outer pair makes sure they come back.
            CtrlActive(false);
            ShowStatData();
            CtrlActive(true);
        }

       /// <summary>
       /// 判断选择了那个Tab
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void TabCtrl_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPageIndex == 3 && StatText.Lines.Length >= 10)
            {
                //用来保存用户读取数据的信息
            }
            else
            { 
                // Switching tabs refills the new tab from the current result through ShowResult.
                ShowResult();
            }
        }

        private void StgyTestUC_Leave(object sender, EventArgs e)
        {
            // Leaving the control ends a listing that ShowStatData is still writing.
            StopFlag = true;
        }

        /// <summary>
        /// 导出文本按钮触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            if (result == null)
            {
                return;
            }
            // Same checks as the data export: a result with a non-empty profit statistic count.
            if (result.ProfitStatistic.Count.Length == 0)
            {
                return;
            }

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = "c:\\";
            saveFileDialog1.Filter = "txt files (*.txt)|*.txt";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog1.FileName == string.Empty)
                {
                    MessageBox.Show("请输入文件名");
                    return;
                }
            }
            else
            {
                MessageBox.Show("取消导出");
                return;
            }

            // Writes a header line and then one comma-separated line per evaluated stock: code,
            // buy date, buy price, sell date, sell price, with both prices in "##.##" form.
            StreamWriter buf = new StreamWriter(saveFileDialog1.FileName);
            try
            {
                buf.WriteLine("股票代码 | 买入日期 | 买入价格 | 卖出日期 | 卖出价格");
                for (int i = 0; i < result.EvaluationStockList.Count; i++)
                {
                    buf.WriteLine(result.EvaluationStockList[i].Stock.StockCode + "," + FormatLongwordDate(result.EvaluationStockList[i].BuyDate) + "," 
                    + result.EvaluationStockList[i].BuyPrice.ToString("##.##") + "," + FormatLongwordDate(result.EvaluationStockList[i].SellDate) + "," 
                    + result.EvaluationStockList[i].SellPrice.ToString("##.##")); 
                }
            }
            catch (Exception)
            {
                MessageBox.Show("导出失败");
                return;
            }
            finally 
            {
              // The writer is closed on both success and failure; on failure the finally block
              // runs before the early return.
              buf.Close();          
            }

            saveFileDialog1.Dispose();
            MessageBox.Show("导出成功");
        }
    }
}
