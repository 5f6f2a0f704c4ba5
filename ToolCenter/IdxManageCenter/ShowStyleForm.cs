using System.Drawing;
using System.Windows.Forms;
using ToolCenter.Common;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 指标线型: the line-style preview in a window of its own.
    /// </summary>
    public class ShowStyleForm : Form
    {
        public ShowStyleForm()
        {
            Text = "指标线型";
            ClientSize = new Size(640, 420);
            Controls.Add(new IdxStyleUC { Dock = DockStyle.Fill });
            Load += CommonResource.ApplyFormIcon;
        }
    }
}
