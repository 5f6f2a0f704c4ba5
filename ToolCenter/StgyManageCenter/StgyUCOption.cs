using System.Collections.Generic;
using System.Linq;
using BRITEZA.CoreManagement;

namespace ToolCenter.StgyManageCenter
{
    /// <summary>
    /// Options the strategy editor's inputs share.
    /// </summary>
    public static class StgyUCOption
    {
        /// <summary>
        /// The names of the stored indicators, offered by the condition inputs.
        /// </summary>
        public static List<string> IndexList { get; private set; } = new List<string>();

        public static void RefreshIndexList()
        {
            IndexList = IManagementFactory.GetInstance().GetSimpleIndexManager().Indexes.Select(i => i.Name).ToList();
        }
    }
}
