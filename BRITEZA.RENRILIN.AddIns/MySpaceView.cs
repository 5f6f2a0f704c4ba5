/*
 * A toolbar add-in control that shows the signed-in user's name, level, reputation, coin figures,
 * unread message count and head picture, with buttons that open community pages. InitUserInfo does
 * the fetching on a background thread through Utilities.ExecuteAsync, and SetUserInfo then applies
 * the results to the controls. The fetch runs on load, on the authentication topic, on a
 * five-minute timer and when btnUserInfo is clicked. Style choices are read from and written to
 * StyleConfig, loaded into the injected Style, and followed by a container refresh. Most handlers
 * use the injected fields, so injection must finish before the control loads or any event fires.
 */
using System;
using System.IO;
using System.Timers;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.Entity;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.RENRILIN.Client.Common;
using BRITEZA.RENRILIN.AddIns.Properties;

using System.Net;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;

using System.Drawing;

namespace BRITEZA.RENRILIN.AddIns
{
    [AddInPart("我的金融界", "Tools", "JRJC", "1.0", "")]
    public class MySpaceView : UserControl
    {
        /// <summary>
        /// These four fields are filled only through the write-only Dependency properties below. A
        /// method that reads one before injection throws NullReferenceException.
        /// </summary>
        private IAddInContainer addInContainer;
        private IBusiness business;
        private IRemoting remoting;
        private Style style;
        private Panel pnlImage;
        private ToolStrip toolStrip1;
        private ToolStripButton btnFriends;
        private ToolStripButton btnMsg;
        private ToolStripButton btnMySpace;
        private ToolStripButton btnSimulate;
        private ToolStripButton btnArena;
        private ToolStrip toolStrip2;
        private ToolStripButton btnOrgReport;
        private ToolStripSplitButton tsStyle;
        private ToolStripButton btnUserInfo;
        private ToolStripLabel lblUserName;
        private ToolStripButton btnBRASARA;
        /// <summary>
        /// Null until the first arena click. It keeps the reference after the window closes so that
        /// btnArena_Click can test IsDisposed.
        /// </summary>
        private WebBrowserView arenaView = null;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// InitializeComponent must run first, since every handler attached below belongs to a
        /// control it creates.
        /// </summary>
        public MySpaceView()
        {
            InitializeComponent();

            // Keeps the drop-down text, the loaded style and the container in step when the
            // current style changes anywhere.
            EventHandler currentStyleChanged = (sender, e) =>
            {
                tsStyle.Text = StyleConfig.GetCurrentStyleName();
                // The style is loaded by the drop-down text just set, so the applied style matches
                // the name StyleConfig reports.
                style.LoadFromXML(StyleConfig.GetStyle(tsStyle.Text));
                addInContainer.Refresh();
            };
            StyleConfig.CurrentStyleChanged += currentStyleChanged;
            EventHandler styleListChanged = (sender, e) =>
            {
                // InitStyleList rebuilds the drop-down from scratch, so items for removed styles
                // disappear and new ones appear.
                InitStyleList();
            };
            StyleConfig.StyleListChanged += styleListChanged;

            // The hand cursor marks the picture as clickable; pnlImage_Click opens the avatar
            // page.
            pnlImage.MouseEnter += (sender, e) =>
            {
                this.pnlImage.Cursor = Cursors.Hand;
            };
            pnlImage.MouseLeave += (sender, e) =>
            {
                this.pnlImage.Cursor = Cursors.Default;

            };
            // While hovered, the button takes the control's own fore colour. On leave it goes back
            // to WhiteSmoke, the colour InitializeComponent gives it.
            btnUserInfo.MouseEnter += (sender, e) =>
            {
                btnUserInfo.ForeColor = this.ForeColor;
            };
            btnUserInfo.MouseLeave += (sender, e) =>
            {
                btnUserInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            };

            // Elapsed is raised on this control's thread because of SynchronizingObject, so
            // InitUserInfo may touch the controls directly. The interval is 5 × 60 × 1000 = 300000
            // ms, a refresh every five minutes, starting as soon as the control is built.
            System.Timers.Timer timer = new System.Timers.Timer()
            {
                Interval = 5 * 60 * 1000,
                SynchronizingObject = this,
                Enabled = true
            };
            // Unlike OnAuthenicated, a tick does not zero the figures, so the old ones stay
            // visible until the new fetch finishes.
            timer.Elapsed += (sender, e) =>
            {
                InitUserInfo();
             };
            // The timer and the static style events would outlive the control; they go with it.
            this.Disposed += (sender, e) =>
            {
                timer.Dispose();
                StyleConfig.CurrentStyleChanged -= currentStyleChanged;
                StyleConfig.StyleListChanged -= styleListChanged;
            };

            // Only this one agent ID shows btnBRASARA in place of btnSimulate. The two buttons are
            // never visible together.
            if (UserAgentManager.LoadAgentID() == "Freedby_20091222_brasara_rj")
            {
                this.btnSimulate.Visible = false;
                this.btnBRASARA.Visible = true;
            }
            else
            {
                btnBRASARA.Visible = false;
                btnSimulate.Visible = true;
            }
        }

        #region 依赖属性
        /// <summary>
        /// The IoC container sets this through the Dependency attribute. No getter exists, so the
        /// value is reachable only through the field.
        /// </summary>
        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                addInContainer = value;
            }
        }
        [Dependency]
        public IBusiness Business
        {
            set
            {
                business = value;
            }
        }
        [Dependency]
        public IRemoting Remoting
        {
            set
            {
                remoting = value;
            }
        }
        [Dependency]
        public Style Style
        {
            set
            {
                style = value;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Fires when the topic is published. The figures are then fetched for whatever identity
        /// remoting holds at that moment.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Interface/StockQuote/Authenicated")]
        public void OnAuthenicated(object sender, EventArgs e)
        {
            // Zeroing first keeps the previous user's figures and picture off screen while the new
            // ones load.
            SetUserInfo(0, 0, 0, 0, string.Empty);
            InitUserInfo();
        }
        #endregion

        #region 重写base
        /// <summary>
        /// Needs the injected Style and IAddInContainer, so they must be set before the control
        /// loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event before the style setup below.
            base.OnLoad(e);

            // Fills the drop-down and its text before the current style is applied, so the shown
            // name and the loaded style agree.
            InitStyleList();
            string currentStyle = StyleConfig.GetCurrentStyleName();
            style.LoadFromXML(StyleConfig.GetStyle(currentStyle));
            addInContainer.Refresh();

            // Shows zeros and the default picture until the first fetch completes.
            SetUserInfo(0, 0, 0, 0, string.Empty);
            InitUserInfo();

            // If a renderer cannot be set, the default system renderer stays.
            try
            {
                this.toolStrip1.Renderer = new CustomToolStripSystemRenderer();
                this.toolStrip2.Renderer = new CustomToolStripSystemRenderer();
            }
            catch
            {
            }

        }
        #endregion

        #region InitUserInfo/SetUserInfo/ReturnURL/ToStandardLink
        /// <summary>
        /// All three lambdas capture the four counters and the picture path. Whatever the work
        /// lambda has assigned before it returns or throws is what SetUserInfo shows. The trailing
        /// this is passed with the two UI-side handlers.
        /// </summary>
        private void InitUserInfo()
        {
            // Read on the calling thread before the work starts, so the name appears at once, even
            // when the service calls fail.
            lblUserName.Text = remoting.Identity.UserName;
            // Each refresh writes the picture to the same path in the user folder, overwriting the
            // previous one.
            string headPic = Path.Combine(business.GetUserFolder(), "headPic");
            // Zero is the value shown for any figure the service does not supply.
            long grade = 0, reverence = 0, money = 0, msgCount = 0;

            Utilities.ExecuteAsync(() =>
            {
                // The trial account skips both service calls, so every count stays 0.
                if (remoting.Identity.UserName == "试用账号")
                {
                    return;
                }

                // An empty reply skips the picture download and the figures, but the message count
                // is still fetched below.
                string info = remoting.RENRILINFactory.GetInitialStaticInfo().GetIpages(remoting.Identity.UserID);
                JavaScriptObject jso;
                if (!string.IsNullOrEmpty(info))
                {
                    // If the JSON is not an object, for example an array or a scalar, the as-cast
                    // yields null and this block is skipped.
                    jso = JavaScriptConvert.DeserializeObject(info) as JavaScriptObject;
                    if (jso != null)
                    {
                        try
                        {
                            // The download and the read in SetUserInfo both lock this object, so
                            // the head picture file is never read while it is being written.
                            lock (this)
                            {
                                using (WebClient wc = new WebClient())
                                {
                                    wc.DownloadFile(
                                        string.Format("http://files.community.example/{0}", jso["headPic"]),
                                        headPic);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A download failure is only written to debug output, and the figures
                            // are still read from the same reply.
                            Debug.Write(ex);
                        }


                        // A missing key or a non-array value gives null, and the three figures
                        // stay 0.
                        JavaScriptArray array = jso["extendInfo"] as JavaScriptArray;
                        if (array != null)
                        {
                            // These casts unbox, so each element must be a boxed long. Index 1
                            // holds coins, 2 level and 3 reputation. This block sits outside any
                            // try in this lambda.
                            grade = (long)array[2];
                            // If a cast here throws, the message count is skipped and the error
                            // lambda runs. For example, when array[3] is not a long, grade already
                            // holds array[2] but reverence and money stay 0.
                            reverence = (long)array[3];
                            money = (long)array[1];
                        }
                    }
                }

                // This call has its own try, so a failure leaves msgCount at 0 and still reaches
                // the completion lambda rather than the error one.
                try
                {
                    info = remoting.RENRILINFactory.GetInitialStaticInfo().GetIservices(remoting.Identity.UserID);
                    if (!string.IsNullOrEmpty(info))
                    {
                        jso = JavaScriptConvert.DeserializeObject(info) as JavaScriptObject;
                        if (jso != null)
                        {
                            // The total is assigned only after all three counters unbox as long,
                            // so a missing or mistyped one leaves msgCount at 0. For example 2 + 1
                            // + 0 gives 3.
                            msgCount = (long)jso["newSystemCount"] + (long)jso["newCommonCount"] + (long)jso["newAnnouncementCount"];
                        }
                    }
                }
                catch (Exception ex)
                {
                    Debug.Write(ex);
                }
            },
            () =>
                // 在UI线程执行
            {
                // Passes the path even when the download failed; SetUserInfo checks whether the
                // file exists.
                SetUserInfo(grade, reverence, money, msgCount, headPic);
            },
            ex =>
                // 在UI线程执行
            {
                // The partial figures are shown before logging, so the user sees whatever was
                // gathered up to the exception.
                SetUserInfo(grade, reverence, money, msgCount, headPic);
                Debug.WriteLine(ex);
            },
            this);
        }

        /// <summary>
        /// Touches controls, so it must run on the UI thread. An empty headPic, as passed by OnLoad
        /// and OnAuthenicated, fails File.Exists and gives the default picture.
        /// </summary>
        private void SetUserInfo(long grade, long reverence, long money, long msgCount, string headPic)
        {
            btnUserInfo.Text = string.Format(" 级别：{0} 威望：{1} 铜板：{2}", grade, reverence, money);
            btnMsg.Text = string.Format("({0})", msgCount);
            // The flashing icon appears only when at least one unread item is counted. A count of
            // 0 shows "(0)" with the plain icon.
            btnMsg.Image = msgCount > 0 ? Resources.msgFlash : Resources.msg;

            // The picture shown so far is released once replaced (Resources.head is a new copy each time).
            Image oldImage = pnlImage.BackgroundImage;
            if (File.Exists(headPic))
            {
                lock (this)
                {
                    // The picture is copied, since an image read from a stream needs the stream open.
                    using (FileStream fs = File.Open(headPic, FileMode.Open))
                    using (Image image = Image.FromStream(fs))
                    {
                        // The new Bitmap owns its own pixels. The file can then close and be
                        // overwritten by the next download while the picture stays on screen.
                        pnlImage.BackgroundImage = new Bitmap(image);
                    }
                }
            }
            else
            {
                pnlImage.BackgroundImage = Resources.head;
            }
            if (oldImage != null)
                oldImage.Dispose();

            // The control only ever grows to fit its items, with 5 pixels of slack. A sum of 420
            // against a width of 400 makes it 420 wide, and it never shrinks back.
            int neededWidth = lblUserName.Width + btnUserInfo.Width + btnMsg.Width + pnlImage.Width + btnFriends.Width + 5;
            if (neededWidth > this.Width)
            {
                this.Width = neededWidth;
            }
        }

        /// <summary>
        /// An empty result marks the trial account, and callers treat it as a prompt to register.
        /// The SSO template takes the target URL as {0} and the user ID as {1}.
        /// </summary>
        private string ReturnURL(string url)
        {
            if (remoting.Identity.UserName == "试用账号")
            {
                return string.Empty;
            }
            else
            {
                return string.Format(
                    VersionUtility.GetObject<string>("SSO"),
                    url,
                    remoting.Identity.UserID);
            }
        }

        /// <summary>
        /// Goes through SSO and opens the page inside the container. The target URL fills {0} of
        /// the SSO template, and the result, once escaped, fills the Web template. For the trial
        /// account it starts registration instead.
        /// </summary>
        private void ToWeb(string url)
        {
            string ssoUrl = ReturnURL(url);

            if (string.IsNullOrEmpty(ssoUrl))
            {
                Register.Registe(remoting);
                return;
            }

            // The whole SSO URL is escaped because it is passed as a single value inside the Web
            // template.
            addInContainer.LoadDocument(string.Format(
                VersionUtility.GetObject<string>("Web"),
                Uri.EscapeDataString(ssoUrl)));
        }

        /// <summary>
        /// Same decision as ToWeb, except that the SSO link leaves the client instead of going to
        /// the container.
        /// </summary>
        private void ToWebPopup(string url)
        {
            string ssoUrl = ReturnURL(url);

            if (string.IsNullOrEmpty(ssoUrl))
            {
                Register.Registe(remoting);
                return;
            }

            // The URL goes to the shell, so it opens in the system's default browser rather than
            // inside the client.
            Browser.Open(ReturnURL(url));
        }
        #endregion
        #region 事件实现
        private void pnlImage_Click(object sender, EventArgs e)
        {
            // Clicking the head picture opens the avatar page.
            ToWeb("http://i.community.example/app/manager/avatar.jspa");
        }
        private void btnMsg_Click(object sender, EventArgs e)
        {
            // The count and icon are cleared even for the trial account, which gets the
            // registration prompt instead of the inbox.
            ToWeb("http://i.community.example/app/msg/inbox.jspa");
            // Clears the unread count after the inbox is opened. The next refresh sets it again.
            btnMsg.Text = string.Empty;
            btnMsg.Image = Resources.msg;
        }
        /// <summary>
        /// Lets other parts of the client fire the same action by publishing this topic.
        /// </summary>
        [EventSubscription("topic://btnFriends_Click")]
        public void btnFriendsclick(object sender, EventArgs e)
        {
            // Forwards the topic to the button's own handler, so both paths open the same page.
            btnFriends_Click(sender, e);
        }
        private void btnFriends_Click(object sender, EventArgs e)
        {
            ToWeb("http://i.community.example/app/friend/friend.jspa");
        }
        /// <summary>
        /// Published topic equivalent of clicking btnMySpace.
        /// </summary>
        [EventSubscription("topic://btnMySpace_Click")]
        public void btnMySpaceclick(object sender, EventArgs e)
        {
            btnMySpace_Click(sender, e);
        }

        private void btnMySpace_Click(object sender, EventArgs e)
        {
            ToWeb("http://i.community.example/main/index.jspa");
        }
        /// <summary>
        /// Published topic equivalent of clicking btnSimulate. It works even while the button is
        /// hidden for the special agent ID.
        /// </summary>
        [EventSubscription("topic://btnSimulate_Click")]
        public void btnSimulateclick(object sender, EventArgs e)
        {
            btnSimulate_Click(sender, e);

        }

        private void btnSimulate_Click(object sender, EventArgs e)
        {
            ToWeb("http://i.community.example/app/vstock/index.jspa");
        }
        /// <summary>
        /// Published topic equivalent of clicking btnArena.
        /// </summary>
        [EventSubscription("topic://btnArena_Click")]
        public void btnArenaclick(object sender, EventArgs e)
        {
            btnArena_Click(sender, e);
        }
        private void btnArena_Click(object sender, EventArgs e)
        {
            // Built from the configured Server base with the user ID and agent ID as query values.
            // Unlike ToWeb, it skips SSO and the trial-account check.
            string url = string.Format(VersionUtility.GetObject<string>("Server") + "/freeversion/login.shtml?userId={0}&sysId={1}", remoting.Identity.UserID, UserAgentManager.LoadAgentID());
            Size size = new Size(575, 615);
            // Only one arena window exists at a time. A closed window is disposed, so it is
            // recreated; otherwise the open one is brought forward.
            if (arenaView == null || arenaView.IsDisposed)
            {
                this.arenaView = new WebBrowserView(url, size, "博弈擂台");
                this.arenaView.Show(this.TopLevelControl);
            }
            else
            {
                this.arenaView.Activate();
            }
        }
        private void btnOrgReport_Click(object sender, EventArgs e)
        {
            // Passes a document name rather than a URL to the container.
            addInContainer.LoadDocument("机构内参");
        }
        private void styleItem_Click(object sender, EventArgs e)
        {
            // This handler is attached only to the drop-down items built in InitStyleList, so
            // sender is always a ToolStripItem whose text is a style name.
            ToolStripItem item = sender as ToolStripItem;
            string styleName = item.Text;
            // Choosing the style that is already current does nothing. The style is loaded and the
            // container refreshed before the choice is stored.
            if (styleName != StyleConfig.GetCurrentStyleName())
            {
                style.LoadFromXML(StyleConfig.GetStyle(styleName));
                addInContainer.Refresh();
                StyleConfig.SetStyleAsCurrent(styleName);
                tsStyle.Text = styleName;
            }
        }
        /// <summary>
        /// The items are cleared first, so repeated calls from StyleListChanged do not duplicate
        /// them. Each item's text is the style name that the click handler reads back.
        /// </summary>
        private void InitStyleList()
        {
            IList<String> styles = StyleConfig.GetAllStyles();
            tsStyle.DropDownItems.Clear();
            ToolStripItem item;
            foreach (string st in styles)
            {
                // Add(string) returns the new item, so its Click can be wired in the same step.
                item = tsStyle.DropDownItems.Add(st);
                item.Click += new System.EventHandler(this.styleItem_Click);
            }
            tsStyle.Text = StyleConfig.GetCurrentStyleName();
        }
        private void tsStyle_ButtonClick(object sender, EventArgs e)
        {
            // Clicking the main part of the split button opens the same list as its arrow.
            tsStyle.ShowDropDown();
        }
        #endregion

        private void btnUserInfo_Click(object sender, EventArgs e)
        {
            // A manual refresh. As with the timer, the old figures stay until the new ones arrive.
            InitUserInfo();
        }

        private void btnBRASARA_Click(object sender, EventArgs e)
        {
            // Goes through ToWebPopup, so this page opens in the system browser after SSO, or
            // starts registration for the trial account.
            ToWebPopup("http://www.partner.example");
        }

        /// <summary>
        /// base.Dispose raises Disposed, which runs the cleanup attached in the constructor for the
        /// timer and the style events.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the 45×50 picture on the left and two 355×25 strips beside it at heights 0 and 25,
        /// filling the 400×50 control. btnFriends, btnMsg and tsStyle are right-aligned within
        /// their strips.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MySpaceView));
            this.pnlImage = new Panel();
            this.toolStrip1 = new ToolStrip();
            this.btnFriends = new ToolStripButton();
            this.btnMsg = new ToolStripButton();
            this.lblUserName = new ToolStripLabel();
            this.btnUserInfo = new ToolStripButton();
            this.btnMySpace = new ToolStripButton();
            this.btnSimulate = new ToolStripButton();
            this.btnArena = new ToolStripButton();
            this.toolStrip2 = new ToolStrip();
            this.btnOrgReport = new ToolStripButton();
            this.tsStyle = new ToolStripSplitButton();
            this.btnBRASARA = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlImage
            // 
            this.pnlImage.BackgroundImage = Resources.head;
            this.pnlImage.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlImage.Dock = DockStyle.Left;
            this.pnlImage.Location = new Point(0, 0);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new Size(45, 50);
            this.pnlImage.TabIndex = 6;
            this.pnlImage.Click += new System.EventHandler(this.pnlImage_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.btnFriends,
                this.btnMsg,
                this.lblUserName,
                this.btnUserInfo});
            this.toolStrip1.Location = new Point(45, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(355, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnFriends
            // 
            this.btnFriends.Alignment = ToolStripItemAlignment.Right;
            this.btnFriends.BackgroundImage = Resources.btn;
            this.btnFriends.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFriends.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnFriends.Image = ((Image)(resources.GetObject("btnFriends.Image")));
            this.btnFriends.ImageTransparentColor = Color.Magenta;
            this.btnFriends.Name = "btnFriends";
            this.btnFriends.Size = new Size(33, 22);
            this.btnFriends.Text = "股友";
            this.btnFriends.Click += new System.EventHandler(this.btnFriends_Click);
            // 
            // btnMsg
            // 
            this.btnMsg.Alignment = ToolStripItemAlignment.Right;
            this.btnMsg.Image = Resources.msg;
            this.btnMsg.ImageTransparentColor = Color.Magenta;
            this.btnMsg.Name = "btnMsg";
            this.btnMsg.Size = new Size(23, 22);
            this.btnMsg.Click += new System.EventHandler(this.btnMsg_Click);
            // 
            // lblUserName
            // 
            this.lblUserName.ActiveLinkColor = Color.Red;
            this.lblUserName.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblUserName.ForeColor = Color.Red;
            this.lblUserName.LinkColor = Color.Red;
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(0, 22);
            // 
            // btnUserInfo
            // 
            this.btnUserInfo.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnUserInfo.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnUserInfo.ForeColor = Color.WhiteSmoke;
            this.btnUserInfo.Image = ((Image)(resources.GetObject("btnUserInfo.Image")));
            this.btnUserInfo.ImageScaling = ToolStripItemImageScaling.None;
            this.btnUserInfo.ImageTransparentColor = Color.Magenta;
            this.btnUserInfo.Name = "btnUserInfo";
            this.btnUserInfo.Size = new Size(23, 22);
            this.btnUserInfo.ToolTipText = "点击刷新用户信息";
            this.btnUserInfo.Click += new System.EventHandler(this.btnUserInfo_Click);
            // 
            // btnMySpace
            // 
            this.btnMySpace.BackgroundImage = Resources.btn;
            this.btnMySpace.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnMySpace.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnMySpace.Image = ((Image)(resources.GetObject("btnMySpace.Image")));
            this.btnMySpace.ImageTransparentColor = Color.Magenta;
            this.btnMySpace.Name = "btnMySpace";
            this.btnMySpace.Size = new Size(57, 22);
            this.btnMySpace.Text = "我的社区";
            this.btnMySpace.Click += new System.EventHandler(this.btnMySpace_Click);
            // 
            // btnSimulate
            // 
            this.btnSimulate.BackgroundImage = Resources.btn;
            this.btnSimulate.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSimulate.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnSimulate.Image = ((Image)(resources.GetObject("btnSimulate.Image")));
            this.btnSimulate.ImageTransparentColor = Color.Magenta;
            this.btnSimulate.Name = "btnSimulate";
            this.btnSimulate.Size = new Size(57, 22);
            this.btnSimulate.Tag = "briteza";
            this.btnSimulate.Text = "模拟炒股";
            this.btnSimulate.Click += new System.EventHandler(this.btnSimulate_Click);
            // 
            // btnArena
            // 
            this.btnArena.BackgroundImage = Resources.btn;
            this.btnArena.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnArena.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnArena.Image = ((Image)(resources.GetObject("btnArena.Image")));
            this.btnArena.ImageTransparentColor = Color.Magenta;
            this.btnArena.Name = "btnArena";
            this.btnArena.Size = new Size(57, 22);
            this.btnArena.Text = "博弈擂台";
            this.btnArena.Click += new System.EventHandler(this.btnArena_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
                this.btnMySpace,
                this.btnBRASARA,
                this.btnSimulate,
                this.btnArena,
                this.btnOrgReport,
                this.tsStyle});
            this.toolStrip2.Location = new Point(45, 25);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = ToolStripRenderMode.System;
            this.toolStrip2.Size = new Size(355, 25);
            this.toolStrip2.TabIndex = 8;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnOrgReport
            // 
            this.btnOrgReport.BackgroundImage = Resources.btn;
            this.btnOrgReport.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOrgReport.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnOrgReport.Image = ((Image)(resources.GetObject("btnOrgReport.Image")));
            this.btnOrgReport.ImageTransparentColor = Color.Magenta;
            this.btnOrgReport.Name = "btnOrgReport";
            this.btnOrgReport.Size = new Size(57, 22);
            this.btnOrgReport.Text = "机构内参";
            this.btnOrgReport.Click += new System.EventHandler(this.btnOrgReport_Click);
            // 
            // tsStyle
            // 
            this.tsStyle.Alignment = ToolStripItemAlignment.Right;
            this.tsStyle.BackgroundImage = ((Image)(resources.GetObject("tsStyle.BackgroundImage")));
            this.tsStyle.BackgroundImageLayout = ImageLayout.Stretch;
            this.tsStyle.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsStyle.ImageScaling = ToolStripItemImageScaling.None;
            this.tsStyle.ImageTransparentColor = Color.Magenta;
            this.tsStyle.Name = "tsStyle";
            this.tsStyle.Padding = new Padding(1);
            this.tsStyle.Size = new Size(53, 16);
            this.tsStyle.Text = "Style";
            this.tsStyle.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.tsStyle.ButtonClick += new System.EventHandler(this.tsStyle_ButtonClick);
            // 
            // btnBRASARA
            // 
            this.btnBRASARA.BackgroundImage = Resources.btn;
            this.btnBRASARA.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnBRASARA.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnBRASARA.Image = ((Image)(resources.GetObject("btnBRASARA.Image")));
            this.btnBRASARA.ImageTransparentColor = Color.Magenta;
            this.btnBRASARA.Name = "btnBRASARA";
            this.btnBRASARA.Size = new Size(69, 22);
            this.btnBRASARA.Text = "操盘英雄榜";
            this.btnBRASARA.Click += new System.EventHandler(this.btnBRASARA_Click);
            // 
            // MySpaceView
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pnlImage);
            this.Name = "MySpaceView";
            this.Size = new Size(400, 50);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 自定义ToolStrip
        /// <summary>
        /// Draws neither border nor background, so the control's transparent back color shows
        /// through the strips.
        /// </summary>
        public class CustomToolStripSystemRenderer : ToolStripSystemRenderer
        {
            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {

            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {

            }
        }
        #endregion
    }
}
