using System;
using BRITEZA.RENRILIN.AddIn;
using BRITEZA.RENRILIN.MVC.EventBroker;
using ToolCenter.IdxManageCenter;

namespace BRITEZA.RENRILIN.AddIns
{
    /// <summary>
    /// 指标平台: opens the indicator platform from the host's toolbar or from the home page's topic.
    /// </summary>
    [AddInToolStripItem("IdxToolCenter")]
    public class IdxToolStripMenuItem : ToolCenterMenuItem<IdxToolCenterForm>
    {
        public IdxToolStripMenuItem() : base("指标平台")
        {
        }

        [EventSubscription("topic://IdxToolStripItem")]
        public void OnClick(object sender, EventArgs e)
        {
            OnClick(e);
        }
    }
}
