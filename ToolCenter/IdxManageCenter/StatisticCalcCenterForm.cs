/*
 * Lists the horizontal indexes from the manager, lets the user reset them, compute the selected
 * ones or compute all of them, and shows progress while a background thread runs the calculation.
 * A click fills SelectedHIDXes, BeforeCalc locks the buttons and starts exeTimer, and Compute then
 * runs on a new thread. Compute passes the shared rate and running fields by reference into
 * CalcHorizontalIndex, and exeTimer reads rate and idxHasDone to drive the progress bar. When the
 * loop ends, Compute hands AfterExecuteAction to the UI thread to restore the controls and reload
 * the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using BRITEZA.CoreManagement;

namespace ToolCenter.IdxManageCenter
{
    public partial class StatisticCalcCenterForm : Form
    {
        /// <summary>
        /// Signature used with Invoke so the worker thread can run AfterExecuteAction on the UI
        /// thread.
        /// </summary>
        private delegate void AfterExecute();

        /// <summary>
        /// Names of the indexes to act on, taken from the ListView item text and rebuilt on each
        /// selection change.
        /// </summary>
        IList<string> SelectedHIDXes;
        IHorizontalIndexManager indexMgr;

        /// <summary>
        /// Passed by reference into each CalcHorizontalIndex call; the Stop button sets it false,
        /// which makes Compute leave its loop.
        /// </summary>
        bool running;
        /// <summary>
        /// False from BeforeCalc until AfterExecuteAction, and while it is false FormClosing
        /// cancels any close.
        /// </summary>
        bool canCancel;

        /// <summary>
        /// Progress of the index being calculated, written through the ref argument and read by
        /// timer1_Tick.
        /// </summary>
        float rate;
        /// <summary>
        /// idxNum is the count of indexes in the current run and idxHasDone how many have finished;
        /// with rate they give the progress percentage.
        /// </summary>
        int idxNum;
        int idxHasDone;
        
        public StatisticCalcCenterForm()
        {
            InitializeComponent();
            this.Load += new EventHandler(ToolCenter.Common.CommonResource.ApplyFormIcon);
            this.FormClosing += new FormClosingEventHandler(StatisticCalcCenterForm_FormClosing);

            SelectedHIDXes = new List<string>();
            indexMgr = IManagementFactory.GetInstance().GetHorizontalIndexManager();

            running = false;
            canCancel = true;

            rate      = 0;
            idxNum    = 0;
            idxHasDone = 0;
        }

        /// <summary>
        /// 在listview中显示所有指标
        /// </summary>
        public void ShowHIDXesInListView()
        {
            statisticIndexListView.Items.Clear();
            IList<HorizontalIndex> hidxes = 
                IManagementFactory.GetInstance().GetHorizontalIndexManager().Indexes;
            foreach (HorizontalIndex hidx in hidxes)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = hidx.Name;
                lvItem.SubItems.Add(hidx.Description);

                // A MaxTime of zero means the index has no stored result, so the column shows a
                // text marker instead of a converted time.
                string strMaxTime = hidx.MaxTime == 0 ? "无结果值" : Utility.Long2String(hidx.MaxTime);
                lvItem.SubItems.Add(strMaxTime);

                statisticIndexListView.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// 选择指标
        /// </summary>
        private void statisticIndexListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedHIDXes.Clear();
            foreach(ListViewItem lvItem in statisticIndexListView.SelectedItems)
            {
                SelectedHIDXes.Add(lvItem.Text);
            }
        }

        private void StatisticCalcCenterForm_Load(object sender, EventArgs e)
        {
            ShowHIDXesInListView();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // While a run is active the button acts as Stop, which BeforeCalc signals by changing
            // its text; it stays disabled until AfterExecuteAction re-enables it.
            if( closeButton.Text == "停止" )
            {
                closeButton.Enabled = false;

                running = false;
                SelectedHIDXes.Clear();
            }
            else
            {
                this.Close();
            }
        }

        private void clearDataButton_Click(object sender, EventArgs e)
        {
            foreach(string name in SelectedHIDXes)
            {
                indexMgr.ResetHorizontalIndex(name);
            }
            // Reloads the list so its columns show the manager's state after the resets.
            ShowHIDXesInListView();
        }

        private void calcButton_Click(object sender, EventArgs e)
        {
            if( SelectedHIDXes.Count == 0 )
            {
                MessageBox.Show("请选择至少一个横向指标");
                return;
            }

            BeforeCalc();

            // The calculation runs off the UI thread so the form stays responsive while exeTimer
            // updates the bar.
            Thread executeThd = new Thread(new ThreadStart(Compute));
            executeThd.Priority = ThreadPriority.Highest;
            executeThd.Start();
        }

        private void calcAllButton_Click(object sender, EventArgs e)
        {
            // Takes the manager's full list of index names instead of the ListView selection.
            SelectedHIDXes = indexMgr.IndexList;

            BeforeCalc();

            Thread executeThd = new Thread(new ThreadStart(Compute));
            executeThd.Priority = ThreadPriority.Highest;
            executeThd.Start();
        }

        private void BeforeCalc()
        {
            calcAllButton.Enabled = false;
            calcButton.Enabled = false;
            clearDataButton.Enabled = false;

            //关闭按钮变为停止按钮
            closeButton.Text = "停止";

            running = true;
            progressBar1.Visible = true;
            exeTimer.Start();

            canCancel = false;
        }

        /// <summary>
        /// 计算
        /// </summary>
        private void Compute()
        {
            idxNum = SelectedHIDXes.Count;

            // 选择指标的副本
            List<string> IdxesCopy = new List<string>();
            // Enumerates a copy so that a selection change, or Stop clearing SelectedHIDXes during
            // the run, does not alter the collection being iterated.
            foreach(string name in SelectedHIDXes)
            {
                IdxesCopy.Add(name);
            }

            foreach (string name in IdxesCopy)
            {
                indexMgr.CalcHorizontalIndex(name,
                    BRITEZA.IndexCenterCore.Common.DATA_TYPE.NEW, 0, 0, ref rate, ref running);

                // A stop requested during this index ends the run without counting the index as
                // done.
                if( !running )
                    break;

                idxHasDone++;
            }

            // On the worker thread this is true, so AfterExecuteAction is marshalled to the thread
            // that owns the controls.
            if (this.progressBar1.InvokeRequired)
            {
                this.Invoke(new AfterExecute(AfterExecuteAction));
            }
        }
        /// <summary>
        /// 计算完毕后按钮与控件恢复正常状况
        /// </summary>
        private void AfterExecuteAction()
        {
            exeTimer.Stop();
            progressBar1.Value = 0;

            calcAllButton.Enabled   = true;
            progressBar1.Visible    = false;
            calcButton.Enabled = true;
            clearDataButton.Enabled = true;

            closeButton.Enabled  = true;
            closeButton.Text = "关闭";

            running = false;
            idxHasDone = 0;
            canCancel = true;

            // Empties the selection so a later Calc click requires a fresh choice.
            SelectedHIDXes.Clear();
            ShowHIDXesInListView();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Skips the update before Compute has set idxNum, avoiding a division by zero.
            if (idxNum == 0)
                return;

            // Example: with 4 indexes, 1 done and rate 0.5, per is (0.5 + 1) / 4 * 100 = 37.5, and
            // the bar shows 37.
            float per = (rate + idxHasDone) / idxNum * 100;
            // Values just under 100 are raised to 100 so the bar appears full at the end.
            if (per > 99.8)
                per = 100;
            progressBar1.Value = (int)per;
        }

        private void StatisticCalcCenterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running calculation reports to this window when it ends.
            if (!canCancel)
            {
                MessageBox.Show("在计算过程中不允许关闭窗口");
                e.Cancel = true;
            }
        }

        private void StatisticCalcCenterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Persists the manager's horizontal index data each time the window closes.
            indexMgr.SaveHorizontalIndex();
        }

    }
}
