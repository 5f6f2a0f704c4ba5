// Stand-in for the maker's strategy store (BRITEZA.CoreManagement): strategies kept by name in
// Strategys.xml under the data folder.
using System.Collections.Generic;
using System.Linq;

namespace BRITEZA.CoreManagement
{
    public partial interface IStrategyManager
    {
        /// <summary>Every stored strategy, by name.</summary>
        IList<Strategy> Strategys { get; }
        Strategy GetStrategyByName(string name);
        bool ContainStrategy(string name);
        void AddStrategy(Strategy strategy);
        void DeleteStrategy(string name);
        bool SaveStrategys();
    }

    public partial class StrategyManager : IStrategyManager
    {
        const string File = "Strategys.xml";
        readonly SortedDictionary<string, Strategy> table = new SortedDictionary<string, Strategy>();

        public StrategyManager()
        {
            foreach (Strategy strategy in XmlStore.Load<List<Strategy>>(File, StrategyNode.Types))
                table[strategy.StrategyName] = strategy;
        }

        public IList<Strategy> Strategys
        {
            get { return table.Values.ToList(); }
        }

        public Strategy GetStrategyByName(string name)
        {
            Strategy strategy;
            return name != null && table.TryGetValue(name, out strategy) ? strategy : null;
        }

        public bool ContainStrategy(string name)
        {
            return GetStrategyByName(name) != null;
        }

        public void AddStrategy(Strategy strategy)
        {
            table[strategy.StrategyName] = strategy;
        }

        public void DeleteStrategy(string name)
        {
            if (name != null)
                table.Remove(name);
        }

        public bool SaveStrategys()
        {
            return XmlStore.Save(File, Strategys.ToList(), StrategyNode.Types);
        }
    }
}
