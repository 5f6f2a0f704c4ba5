/*
 * Holds named lists of StockInfo in one lazily created shared instance. InsertResult stores or
 * replaces the list under a name, GetResult returns null for an unknown name, and Reset empties
 * the store.
 */
using System.Collections.Generic;
using BRITEZA.IndexCenterCore.Common;

namespace ToolCenter.StgyManageCenter
{
    public class StyExeResultContainer
    {
        private Dictionary<string, IList<StockInfo>> results = null;

        private StyExeResultContainer()
        {
            results = new Dictionary<string, IList<StockInfo>>();
        }

        private static StyExeResultContainer container = null;

        public static StyExeResultContainer GetInstance()
        {
            if (container == null)
            {
                container = new StyExeResultContainer();
            }
            return container;
        }

        public void InsertResult(string name, IList<StockInfo> list)
        {
            // A repeated name overwrites the earlier list instead of throwing, as Dictionary.Add
            // would.
            if (!results.ContainsKey(name))
            {
                results.Add(name, list);
            }
            else
            {
                results[name] = list;
            }
        }

        public void Reset()
        {
            results.Clear();
        }

        public IList<StockInfo> GetResult(string name)
        {
            if (!results.ContainsKey(name))
            {
                return null;
            }
            else
            {
                return results[name];
            }
        }
    }
}
