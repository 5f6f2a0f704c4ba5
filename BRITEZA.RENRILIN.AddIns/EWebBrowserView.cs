/*
 * Shows a fixed-size window that fills itself with a browser control and navigates to the URL
 * given at construction. Navigation waits until OnLoad, and a location passed to Show(Point,
 * owner) is applied there, in place of the designer's CenterParent start position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIns
{
    public partial class EWebBrowserView : Form
    {
        EWebBrowserComponent ebc;
        string url;
        Point startLocation = Point.Empty;

        public EWebBrowserView(string url, Size size,string title)
        {
            InitializeComponent();

            ebc = new EWebBrowserComponent();
            this.Controls.Add(ebc);
            ebc.Dock = DockStyle.Fill;

            this.url = url;
            this.Size = size;
            this.Text = title;
        }

        public void SetStartLocation()
        {
            StartPosition = FormStartPosition.CenterParent;
            ebc.ScrollBarsEnabled = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Point.Empty means no location was given, so the form keeps its start position.
            if (!startLocation.IsEmpty)
            {
                this.Location = startLocation;
            }

            ebc.Navigate(url);
        }

        public void Show(Point location, IWin32Window owner)
        {
            startLocation = location;
            Show(owner);
        }
    }
}
