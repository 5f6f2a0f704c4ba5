/*
 * Hosts the tab-management control, which fills the window, registers the FSRes resources for
 * neutral strings and images at construction, and calls the control's save method as the form
 * closes.
 */
using System;
using System.Windows.Forms;
using ToolCenter.Common;

namespace ToolCenter.IdxManageCenter
{
    public partial class IdxToolCenterForm : Form
    {
        public IdxToolCenterForm()
        {
            InitializeComponent();
            this.Load += new EventHandler(CommonResource.ApplyFormIcon);

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Strings and images both come from the same FSRes resource set in this assembly.
            ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager("ToolCenter.IdxManageCenter.FSRes", assembly));
            ResourceService.RegisterNeutralImages(new System.Resources.ResourceManager("ToolCenter.IdxManageCenter.FSRes", assembly));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void IdxToolCenterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs inside FormClosing, before the form is torn down.
            idxTabsManage1.save();
        }
    }
}
