using System;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.MVC.EventBroker;
using ToolCenter.StgyManageCenter;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    /// 选股中心: opens the screening centre from the host's toolbar or from the home page's topic.
    /// </summary>
    [AddInToolStripItem("StgyToolCenter")]
    public class StgyToolStripMenuItem : ToolCenterMenuItem<StgyToolCenterForm>
    {
        public StgyToolStripMenuItem() : base("选股中心")
        {
        }

        [EventSubscription("topic://StgyToolStripItem")]
        public void OnClick(object sender, EventArgs e)
        {
            OnClick(e);
        }
    }
}
