/*
 * A dialog form that shows a web page in an embedded browser and draws a border around itself. The
 * constructor stores the URL, size and title. Show(Point, owner) stores a start location before
 * showing the form. OnLoad then fits the browser inside the form's margins, places the window at
 * the stored location if one was given, and only then navigates to the stored URL. OnPaint draws a
 * 4 px border along the form's edge.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.Controls;
using System.Drawing;
using BRITEZA.RENRILIN.AddIn;

namespace BRITEZA.RENRILIN.AddIns
{
    public class WebBrowserView : FrmDialogBase
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.webBrowser = new EWebBrowserComponent(this.components);
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Location = new System.Drawing.Point(12, 27);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(268, 238);
            this.webBrowser.TabIndex = 1;
            // 
            // WebBrowserView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.webBrowser);
            this.Name = "WebBrowserView";
            this.Controls.SetChildIndex(this.webBrowser, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        private Point startLocation = Point.Empty;
        private string url;

        /// <summary>
        /// The URL is only stored here and is loaded in OnLoad.
        /// </summary>
        public WebBrowserView(string url, Size size, string title)
        {
            InitializeComponent();
            this.url = url;
            this.Size = size;
            this.Text = title;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The browser leaves a 24 px strip at the top and 3 px on the other sides. For
            // example, a 400x500 form gives a 394x473 browser at (3, 24).
            this.StartPosition = FormStartPosition.CenterScreen;
            webBrowser.ScriptErrorsSuppressed = true;
            webBrowser.Top = 24;
            webBrowser.Left = 3;
            webBrowser.Width = this.Width - 6;
            webBrowser.Height = this.Height - webBrowser.Top - 3;
            // Point.Empty means no location was given, so the window cannot be placed exactly at
            // (0, 0).
            if (!startLocation.IsEmpty)
            {
                this.StartPosition = FormStartPosition.Manual;
                base.Location = startLocation;
            }

            webBrowser.Navigate(url);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (SolidBrush brush = new SolidBrush(
                                                Color.FromArgb(153, 158, 190)))
            {

                using (Pen pen = new Pen(brush, 4))
                {
                    // A 400x500 form gives a 398x498 rectangle at (1, 1). The 4 px pen is centred
                    // on that line, so the border runs along the form's outer edge.
                    Rectangle rect = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
                    e.Graphics.DrawRectangle(pen, rect);
                }
            }
        }

        public void SetStartLocation()
        {
            // OnLoad sets StartPosition again, so this centring is replaced by Manual whenever a
            // start location was passed through Show.
            this.StartPosition = FormStartPosition.CenterScreen;
            webBrowser.ScrollBarsEnabled = true;
        }

        /// <summary>
        /// The location must be stored before Show, because OnLoad reads it when the form first
        /// loads.
        /// </summary>
        public void Show(Point location, IWin32Window owner)
        {
            this.startLocation = location;
            this.Show(owner);
        }
       
        public EWebBrowserComponent WebBrowser
        {
            get { return webBrowser; }
        }
     
        private EWebBrowserComponent webBrowser;

    }
}
