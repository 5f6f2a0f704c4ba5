using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ToolCenter.Common
{
    /// <summary>
    /// The look the tool centre's windows share.
    /// </summary>
    public static class CommonResource
    {
        private static Icon formIcon;

        /// <summary>
        /// Load handler of every tool centre window: gives it the tool centre's icon.
        /// </summary>
        public static void ApplyFormIcon(object sender, EventArgs e)
        {
            if (formIcon == null)
            {
                formIcon = (Icon)new ComponentResourceManager(typeof(CommonResource)).GetObject("FormIcon");
            }
            ((Form)sender).Icon = formIcon;
        }

        /// <summary>
        /// Adds a 确定/取消 row under a dialog; 确定 runs onConfirm, then either button closes it.
        /// Returns the 确定 button.
        /// </summary>
        internal static Button AddDialogButtons(Form form, EventHandler onConfirm)
        {
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += onConfirm;
            FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            row.Controls.Add(cancel);
            row.Controls.Add(ok);
            form.Controls.Add(row);
            form.CancelButton = cancel;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.Load += ApplyFormIcon;
            return ok;
        }
    }
}
