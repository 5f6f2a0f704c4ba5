/*
 * Shows an image-only toolbar label that opens a trace console window, owned by the toolbar's form
 * so it stays above it; the window is created on the first click and reused afterwards.
 */
using BRITEZA.RENRILIN.AddIn;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIns.Debug {
    [AddInToolStripItem("DebugConsole")]
    public class DebugConsoleToolStripItem : ToolStripLabel {
        public DebugConsoleToolStripItem() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugConsoleToolStripItem));
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
            this.Text = "Debug";
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);

            if(this.Owner != null) {
                if(view == null) {
                    view = new DebugConsoleView();
                    // Cancelling the close keeps the form and its trace listener alive, so later
                    // clicks show the same window.
                    view.FormClosing += (sender, eArgs) => {
                        eArgs.Cancel = true; // prevent form from being disposed
                        view.Hide(); // just hide the form
                    };
                    // owned forms always appear on top of the parent form
                    Owner.FindForm().AddOwnedForm(view);
                }

                view.Show();
            }
        }

        private DebugConsoleView view = null;
    }
}
