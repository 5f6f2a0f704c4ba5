using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIn;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    /// 综合资讯: a web page. It opens at the address of its Url parameter; the home page's links
    /// send it another address through SetUrl.
    /// </summary>
    [AddInPart("综合资讯", "资讯", "JRJC", "1.0", "综合资讯")]
    public class WebStockInfoView : UserControl
    {
        private WebBrowser webBrowser;
        private string url = string.Empty;

        public WebStockInfoView()
        {
            webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.ScriptErrorsSuppressed = true;
            Controls.Add(webBrowser);
        }

        [AddInParameter]
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!string.IsNullOrEmpty(url))
                webBrowser.Navigate(url);
        }

        public void SetUrl(string url)
        {
            this.url = url;
            webBrowser.Navigate(url);
        }
    }
}
