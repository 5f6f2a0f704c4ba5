/*
 * Provides a form whose rich text box receives everything written to Trace, by registering a
 * forwarding listener on construction and removing it when disposed.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIns.Debug {
    public class DebugConsoleView : Form, IOutput {
        public DebugConsoleView() {
            InitializeComponent();

            outputListener = new OutputTraceListener(this);

            // The listener holds this form in the global Trace.Listeners collection until Dispose
            // removes it.
            Trace.Listeners.Add(outputListener);
        }

        /// <summary>
        /// Called by the listener, which first marshals to the UI thread when needed.
        /// </summary>
        public void AppendText(string str) {
            txtConsole.AppendText(str);
        }

        /// <summary>
        /// Removing the listener here stops Trace output from reaching a disposed text box.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing)
                Trace.Listeners.Remove(outputListener);
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.txtConsole = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();

            this.txtConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConsole.Location = new System.Drawing.Point(0, 0);
            this.txtConsole.Name = "txtConsole";
            this.txtConsole.Size = new System.Drawing.Size(436, 357);
            this.txtConsole.TabIndex = 0;
            this.txtConsole.Text = "";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 357);
            this.Controls.Add(this.txtConsole);
            this.Name = "DebugConsoleView";
            this.Text = "Debug";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox txtConsole;

        private OutputTraceListener outputListener;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
