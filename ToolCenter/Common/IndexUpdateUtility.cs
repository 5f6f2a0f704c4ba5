using System;
using BRITEZA.IndexCenterCore.Common;

namespace ToolCenter.Common
{
    /// <summary>
    /// Tells whoever shows indicators or strategies (the charts) that one was saved or renamed.
    /// </summary>
    public static class IndexUpdateUtility
    {
        public static event Action<string, string, GroupType> IndexUpdated;

        public static void NotifyIndexUpdate(string oldName, string newName, GroupType type)
        {
            if (IndexUpdated != null)
            {
                IndexUpdated(oldName, newName, type);
            }
        }
    }
}
