/*
 * A toolbar control, loaded as an add-in, whose buttons open web pages, documents or a third-party
 * program. The add-in container and remoting service arrive through setter-only dependency
 * properties, and they must be set before any click handler that uses them runs. Most buttons go
 * through OnReturnURL. It either starts registration for the trial account or builds a
 * single-sign-on address from configured format strings and loads it into the container. The game
 * arena button keeps one reusable browser window, and two handlers can also be raised through
 * event-broker topics.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.Client.Common;
using BRITEZA.RENRILIN.Controls;
using BRITEZA.RENRILIN.Entity;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.RENRILIN.AddIns.Properties;

namespace BRITEZA.RENRILIN.AddIns
{
    [AddInPart("Web频道", "Tools", "JRJC", "1.0", "爱股博客大赛商城")]
    public partial class WebChannelView : UserControl
    {
        #region 控件生成
        private ToolStrip ts;
        private ToolStripButton btnDelegate;
        private ToolStripButton btnIStock;
        private ToolStripButton btnBlog;
        private ToolStripButton btnWin;
        private ToolStripButton btnShop;
        private ToolStripButton btnInformation;
        private ToolStripButton btnNews;
        private ToolStripButton btnServiceCenter;
        private ToolStripButton btnInstructions;
        private ToolStripButton btnGameArena;

        #endregion

        private IContainer components = null;



        public WebChannelView()
        {
            InitializeComponent();
            this.HideButtons();
        }

        private WebBrowser browser = null;

        private WebBrowserView arenaView = null;

        /// <summary>
        /// Assigned only through the setter below; the class has no getter, and every handler that
        /// loads a document reads this field.
        /// </summary>
        private IAddInContainer addInContainer;
        [Dependency]
        public IAddInContainer AddInContainer
        {
            set { addInContainer = value; }
        }

        private IRemoting remoting;
        [Dependency]
        public IRemoting Remoting
        {
            set { remoting = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Exceptions from the renderer swap are caught and dropped, so loading goes on with
            // the default system renderer.
            try
            {
                ts.Renderer = new CustomToolStripSystemRenderer();
            }
            catch
            {
            }
        }


        private void btnDelagate_Click(object sender, EventArgs e)
        {
            // If the configuration file exists, the program it configures is started. Otherwise
            // the editor is shown modally, and the using block disposes it once the dialog closes.
            if (File.Exists(ThirdPartyConfig.Path))
            {
                ThirdPartyConfig.Start();
            }
            else
            {
                using (ThirdPartyEditor editor = new ThirdPartyEditor())
                {
                    editor.ShowDialog();
                }
            }
        }

        /// <summary>
        /// This hides three buttons; their click handlers stay wired. It must run
        /// after InitializeComponent, which creates them.
        /// </summary>
        private void HideButtons()
        {
            btnServiceCenter.Visible = false;
            btnInstructions.Visible = false;
            btnGameArena.Visible = false;
        }

        /// <summary>
        /// Besides the toolbar click, this also runs when the event broker publishes this topic,
        /// with the publisher's sender and arguments.
        /// </summary>
        [EventSubscription("topic://btnIStock_Click")]
        public void btnIStock_Click(object sender, EventArgs e)
        {
            OnReturnURL("http://istock.portal.example");
        }

        [EventSubscription("Topic://oem/navigate")]
        public void tsi_click(object sender, EventArgs e)
        {
            // The target URL comes from the Tag of the publishing ToolStripItem. The popup is
            // shown at a fixed point relative to this control.
            string url = (sender as ToolStripItem).Tag as string;
            WebBrowserView view = new WebBrowserView(url, new Size(400, 500), "");
            view.Show(new Point(100, 200), this);
        }

        private void btnBlog_Click(object sender, EventArgs e)
        {
            OnReturnURL("http://i.portal.example/app/blog/myblogset.jspa");
        }
        
        private void btnWin_Click(object sender, EventArgs e)
        {
            // An exact match on the agent ID opens an external popup with no sign-on step. Any
            // other ID takes the normal sign-on path.
            if (UserAgentManager.LoadAgentID() == "Freedby_20091222_brasara_rj")
            {
                OnReturnURLPopup("http://www.partnertv.example");
            }
            else
                OnReturnURL("http://win.portal.example");
        }

        private void btnShop_Click(object sender, EventArgs e)
        {
            OnReturnURL("http://shop.portal.example");
        }
     
        private void OnReturnURL(string url)
        {
            // The trial account is recognised by an exact user-name match. It is sent to
            // registration, and no page is loaded.
            if (remoting.Identity.UserName == "试用账号")
            {
                Register.Registe(remoting);
            }
            else
            {
                // The SSO format gets the target as {0} and the user ID as {1}. EscapeDataString
                // then turns characters such as ":" into "%3A" and "/" into "%2F", so the whole
                // address fits into the Web format as one value.
                string postDataUrl = string.Format(VersionUtility.GetObject<string>("SSO"), url, remoting.Identity.UserID);
                addInContainer.LoadDocument(string.Format(VersionUtility.GetObject<string>("Web"), Uri.EscapeDataString(postDataUrl)));
            }
        }

        private void OnReturnURLPopup(string url)
        {
            Browser.Open(url);
        }

        private void btnNews_Click(object sender, EventArgs e)//个股新闻 浏览器页面
        {
            // Loads a document by name rather than by URL, so no trial-account check or sign-on
            // step applies.
            addInContainer.LoadDocument("个股新闻");
        }
        private void btnInformation_Click(object sender, EventArgs e)//综合资讯，浏览器页面
        {
            addInContainer.LoadDocument("综合资讯");
        }



        #region 客服中心
        /// <summary>
        /// 客服中心按钮事件
        /// </summary>
        private void btnServiceCenter_Click(object sender, EventArgs e)
        {
            OnReturnURL("http://www.servicecenter.example");
        }
        #endregion

        #region 使用说明
        /// <summary>
        /// 使用说明按钮事件
        /// </summary>
        private void btnInstructions_Click(object sender, EventArgs e)
        {
            OnReturnURL("http://djcservice.portal.example/RENRILINHelp/index.html");
        }
        #endregion

        #region 博弈擂台
        /// <summary>
        /// 博弈擂台按钮事件
        /// </summary>
        private void btnGameArena_Click(object sender, EventArgs e)
        {
            // The address is the configured server plus a fixed path, with user ID and agent ID in
            // the query. The trial check in OnReturnURL is skipped here.
            string url = string.Format(VersionUtility.GetObject<string>("Server") + "/briteza.freeversion/login.shtml?userId={0}&sysId={1}",
                                        remoting.Identity.UserID, UserAgentManager.LoadAgentID());
            Size size = new Size(575, 615);

            // Only one arena window is kept. A new one is created when none exists or the last was
            // closed and disposed; otherwise the open one is brought to the front.
            if (this.arenaView == null || this.arenaView.IsDisposed)
            {
                this.arenaView = new WebBrowserView(url, size, "博弈擂台");
                this.arenaView.Show(this.TopLevelControl);
            }
            else
            {
                this.arenaView.Activate();
            }
        }
        #endregion

        /// <summary>
        /// Both overrides draw nothing, so the toolbar shows no border or background, while items
        /// are still drawn by the base renderer.
        /// </summary>
        public class CustomToolStripSystemRenderer : ToolStripSystemRenderer
        {
            public CustomToolStripSystemRenderer()
            {
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
            }
        }
    }

}
