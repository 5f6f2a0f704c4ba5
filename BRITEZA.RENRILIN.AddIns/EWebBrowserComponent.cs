/*
 * Hosts the WinForms web browser with the native control's Silent flag turned on, so the browser
 * shows no dialog boxes of its own. The flag is set each time the framework attaches the ActiveX
 * object, and the held IWebBrowser2 reference is dropped when it detaches.
 */
using SHDocVw;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIns
{
    public class EWebBrowserComponent : WebBrowser
    {
        #region command declaration internal using only
        /// <summary>
        /// Native interface of the hosted control. It is non-null only between AttachInterfaces and
        /// DetachInterfaces.
        /// </summary>
        private IWebBrowser2 Iwb2;
        #endregion

        #region default codes generate
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components = null;

        public EWebBrowserComponent()
        {
            InitializeComponent();
        }

        public EWebBrowserComponent(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion

        #region silent mode
        protected override void AttachInterfaces(object nativeActiveXObject)
        {

            // The native object is cast to IWebBrowser2 to reach its Silent property.
            Iwb2 = (IWebBrowser2)nativeActiveXObject;
            // This runs on every attach, so a recreated native control is silent too.
            Iwb2.Silent = true;
            base.AttachInterfaces(nativeActiveXObject);
        }

        protected override void DetachInterfaces()
        {
            Iwb2 = null;
            base.DetachInterfaces();
        }
        #endregion
    }
}
