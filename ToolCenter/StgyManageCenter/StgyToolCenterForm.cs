/*
 * Hosts the tab manager control, which fills the window, and forwards its ShowInBoard events to
 * ShowInStockBoard subscribers with the original sender. When the tab manager reports that closing
 * is not allowed, a message is shown and the close is cancelled; otherwise its save runs before
 * the form closes.
 */
using System;
using System.Windows.Forms;
using BRITEZA.IndexCenterCore.Channel;
using ToolCenter.Common;

namespace ToolCenter.StgyManageCenter
{
    public partial class StgyToolCenterForm : Form
    {
        public event EventHandler<BoardShowEventArgs> ShowInStockBoard;
 
        public StgyToolCenterForm()
        {
            InitializeComponent();
            Load += CommonResource.ApplyFormIcon;
        }

        protected override void OnLoad(EventArgs e)
        {
            // This runs before base.OnLoad raises Load, so the icon handler runs after the
            // refresh.
            StgyUCOption.RefreshIndexList();
            base.OnLoad(e);
            this.stgyTabsManage1.ShowInBoard += new EventHandler<BoardShowEventArgs>(stgyTabsManage1_ShowInBoard);
        }

        void stgyTabsManage1_ShowInBoard(object sender, BoardShowEventArgs e)
        {
            // With no subscribers, the event is simply dropped.
            if (ShowInStockBoard != null)
            {
                ShowInStockBoard(sender, e);
            }
        }

        public void ReloadTreeView()
        {
        }

        private void StgyToolCenterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!stgyTabsManage1.CheckIfAllowFormClose())
            {
                MessageBox.Show("在选股或者评测过程中不允许关闭窗口");
                // Cancelling keeps the form open, and the return skips saving.
                e.Cancel = true;
                return;
            }

            stgyTabsManage1.save();
        }
    }
}
