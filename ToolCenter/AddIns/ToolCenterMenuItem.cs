using System;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    /// A host menu item that opens one window of the tool centre, or brings it forward while open.
    /// </summary>
    public abstract class ToolCenterMenuItem<T> : ToolStripMenuItem where T : Form, new()
    {
        protected T form;

        protected ToolCenterMenuItem(string text)
        {
            Text = text;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (form == null || form.IsDisposed)
            {
                form = new T();
            }
            form.Show();
            form.Activate();
        }
    }
}
