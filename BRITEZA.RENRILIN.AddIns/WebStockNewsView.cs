/*
 * Shows a news page for one stock in a browser control, choosing one of three pages by TabId. The
 * stock arrives through SetStock, a linkage subscription, or through the StockCode property; both
 * reload via Request, and only the property setter raises StockChanged. Request is also called on
 * load and whenever the control becomes visible, and it navigates only while the control is
 * visible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.Entity;
using BRITEZA.RENRILIN.Client.Common;

namespace BRITEZA.RENRILIN.AddIns
{
    [AddInPart("个股新闻", "资讯", "JRJC", "1.0", "个股新闻")]
    public partial class WebStockNewsView : UserControl
    {
        public WebStockNewsView()
        {
            InitializeComponent();
            // Keys pressed in the focused browser are handed to the add-in container.
            webBrowser.PreviewKeyDown += (sender, e) =>
            {
                if (webBrowser.Focused)
                {
                    addInContainer.AnswerKey(e.KeyValue);
                }
            };
        }

        private IAddInContainer addInContainer;

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set { addInContainer = value; }
        }

        [LinkageEventPublication("切换证券代码")]
        public event EventHandler<DataEventArgs<StockCode>> StockChanged;

        #region private

        [LinkageEventSubscription("设置证券代码")]
        public void SetStock(object sender, DataEventArgs<StockCode> e)
        {
            // An equal code is ignored, so a repeated broadcast does not reload the page; unlike
            // the property setter, no StockChanged is raised, so a code received through the link
            // is not published back.
            if (!stockCode.Equals(e.Data))
            {
                stockCode = e.Data;
                Request();
            }
        }

        private StockCode stock;

        StockCode stockCode = new StockCode(ExchangeType.SH, "600000");
        [Browsable(false)]
        [AddInParameter]
        public StockCode StockCode
        {
            get { return stockCode; }
            set
            {
                if (!stockCode.Equals(value))
                {
                    stockCode = value;
                    Request();
                    if (StockChanged != null)
                    {
                        StockChanged(this, new DataEventArgs<StockCode>(stockCode));
                    }
                }
            }
        }

        private string tabId = string.Empty;

        [Browsable(false)]
        [AddInParameter]
        public string TabId
        {
            get { return tabId; }
            set { tabId = value; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible)
            {
                Request();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Request();
        }

        private void Request()
        {
            string strUrl = "http://stock-news.example/SecuritiesInformation/stocknews.aspx?stock={0}";
            // Any TabId other than "0", "1" or "2", including the default empty string, keeps the
            // stocknews page.
            switch (tabId)
            {
                case "0":
                    strUrl = "http://stock-news.example/SecuritiesInformation/stocknews.aspx?stock={0}";
                    break;
                case "1":
                    strUrl = "http://stock-news.example/SecuritiesInformation/StockNewsGGGG.aspx?stock={0}";
                    break;
                case "2":
                    strUrl = "http://stock-news.example/SecuritiesInformation/StockNewsXGPL.aspx?stock={0}";
                    break;
            }

            if (Visible)
            {
                string strStock = string.Empty;
                // The stock id goes into the URL only for A, B and GEM stocks and warrants; other
                // types, or a code StockDA returns null for, navigate with an empty stock
                // parameter. For example, SH 600000 as an A stock gives
                // stocknews.aspx?stock=600000.
                StockData sd = StockDA.Get(stockCode);
                if (sd != null)
                {
                    StockInfo info = sd.Get<StockInfo>();
                    switch (info.InstrumentType)
                    {
                        case InstrumentType.A_Stock:
                        case InstrumentType.B_Stock:
                        case InstrumentType.GEM_Stock:
                        case InstrumentType.Warrant:
                            strStock = stockCode.StockId;
                            break;
                    }
                }
                string url = string.Format(strUrl, strStock);

                webBrowser.Navigate(url);

                // Records the code last navigated to; this is the only place the field is written.
                stock = stockCode;
            }
        }

        #endregion
    }
}
