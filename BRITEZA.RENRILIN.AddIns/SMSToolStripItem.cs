using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.AddIns.Properties;
using BRITEZA.RENRILIN.Client.Common;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.RENRILIN.AddIns
{
    [AddInToolStripItem("SMS")]
    public class SMSToolStripItem : ToolStripButton
    {
        IAddInContainer addInContainer;
        IRemoting remoting;
        private WebBrowserView smsView = null;
        private IContainer components = null;
        public SMSToolStripItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setter-only injection points that the IoC container fills through the Dependency
        /// attribute.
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
        public IRemoting Remoting
        {
            set
            {
                remoting = value;
            }
        }

        /// <summary>
        /// A published event takes the same path as a user click, and the sender is ignored.
        /// </summary>
        [EventSubscription("topic://SMSToolStripItem")]
        public void OnClick(object sender, System.EventArgs e)
        {
            this.OnClick(e);
        }
        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            // Remoting must be injected before the first click, because Identity is read from it
            // here.
            string url = string.Format(BRITEZA.RENRILIN.Entity.VersionUtility.GetObject<string>("Server") + "/briteza.freeversion/quickwin_login.shtml?userId={0}&&SysID={1}", remoting.Identity.UserID, UserAgentManager.LoadAgentID());
            // The view is created at this size; the placement below reads smsView.Size rather than
            // this value.
            Size newSize = new Size(615, 325);
            // A new popup is made only on the first click or after the user has closed (disposed)
            // the last one.
            if (null == smsView || smsView.IsDisposed)
            {
                smsView = new WebBrowserView(url, newSize, "主力资金动向揭秘");
                // The main window's position plus its size less the popup's puts it at the lower right:
                // a 1024x768 window at (0, 0) and a 615x325 popup give (409, 443).
                smsView.Show(Owner.TopLevelControl.Location + Size.Subtract(Owner.TopLevelControl.Size, smsView.Size), Owner.TopLevelControl);
            }
            else
            {
                smsView.Activate();
            }
            
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoSize is off, so the button stays 120x23 with its background image stretched under
        /// the caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoSize = false;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = Resources.sms;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Size = new System.Drawing.Size(120, 23);
            this.Text = "主力资金动向揭秘";
        }
    }
}
