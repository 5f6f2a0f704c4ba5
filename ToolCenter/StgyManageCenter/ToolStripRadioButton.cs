using System.Windows.Forms;

namespace ToolCenter.StgyManageCenter
{
    /// <summary>
    /// 工具栏单选按钮: hosts a RadioButton in a ToolStrip.
    /// </summary>
    public class ToolStripRadioButton : ToolStripControlHost
    {
        public ToolStripRadioButton(RadioButton radio) : base(radio)
        {
        }

        public bool Checked
        {
            get { return ((RadioButton)Control).Checked; }
            set { ((RadioButton)Control).Checked = value; }
        }
    }
}
