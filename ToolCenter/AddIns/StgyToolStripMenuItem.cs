using System;
using System.Linq;
using BRITEZA.IndexCenterCore.Common;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using ToolCenter.StgyManageCenter;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    /// 选股中心: opens the screening centre from the host's toolbar or from the home page's topic.
    /// </summary>
    [AddInToolStripItem("StgyToolCenter")]
    public class StgyToolStripMenuItem : ToolCenterMenuItem<StgyToolCenterForm>
    {
        IAddInContainer addInContainer;

        public StgyToolStripMenuItem() : base("选股中心")
        {
        }

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set { addInContainer = value; }
        }

        [EventSubscription("topic://StgyToolStripItem")]
        public void OnClick(object sender, EventArgs e)
        {
            OnClick(e);
        }

        protected override void OnClick(EventArgs e)
        {
            StgyToolCenterForm shown = form;
            base.OnClick(e);
            if (form != shown)
            {
                form.ShowInStockBoard += ShowInStockBoard;
            }
        }

        /// <summary>
        /// Opens the host's quote board on the screened stocks, named by market and code (SH600000).
        /// </summary>
        void ShowInStockBoard(object sender, BoardShowEventArgs e)
        {
            string codes = string.Join(",", e.StockList.Select(s => (s.MarketType == MarketType.SZ ? "SZ" : "SH") + s.StockCode));
            addInContainer.LoadDocument(string.Format("报价 0.Category=Stocks-{0}-0;0.ItemFunctionId=分时", codes));
        }
    }
}
