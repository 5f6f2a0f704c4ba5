// Stand-in for the maker's indicator store (BRITEZA.CoreManagement): formula indicators kept by
// upper-cased name in Indexes.xml under the data folder.
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEZA.IndexCenterCore;
using BRITEZA.IndexCenterCore.Common;

namespace BRITEZA.CoreManagement
{
    /// <summary>A stored indicator; it answers the password check of the editor too.</summary>
    public class IndexInfo : IIndex
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Content { get; set; }
        public string Comment { get; set; }
        public string ParasDescription { get; set; }
        public string FastCode { get; set; }
        /// <summary>The one-way hash of the password, empty when none is set.</summary>
        public string Password { get; set; }
        public List<float> Axises { get; set; }
        public List<DATA_TYPE> ForbidenType { get; set; }
        public bool MainImage { get; set; }
        public bool MainImageAddIn { get; set; }
        public bool NoCoordinateLine { get; set; }
        public bool SystemIndex { get; set; }
        public List<Paras_Def> ParasList { get; set; }
        public IndexType IndexType { get; set; }

        public bool HasPassword()
        {
            return !string.IsNullOrEmpty(Password);
        }

        public bool Decryption(string oneWayHash)
        {
            return oneWayHash == Password;
        }
    }

    public partial class Paras_Def
    {
        public string ParasName { get; set; }
        public float DefaultValue { get; set; }
        public float MinValue { get; set; }
        public float MaxValue { get; set; }
    }

    public interface IIndex
    {
        bool SystemIndex { get; }
        bool HasPassword();
        bool Decryption(string oneWayHash);
    }

    public partial class SimpleIndexManager
    {
        const string File = "Indexes.xml";
        readonly SortedDictionary<string, IndexInfo> table = new SortedDictionary<string, IndexInfo>();

        public SimpleIndexManager()
        {
            foreach (IndexInfo info in XmlStore.Load<List<IndexInfo>>(File))
                table[Key(info.Name)] = info;
        }

        static string Key(string name)
        {
            return (name ?? "").Trim().ToUpper();
        }

        /// <summary>Every stored indicator, by name.</summary>
        public IList<IndexInfo> Indexes
        {
            get { return table.Values.ToList(); }
        }

        public bool ContainIndexName(string name)
        {
            return table.ContainsKey(Key(name));
        }

        public IndexInfo GetIndexInfo(string name)
        {
            IndexInfo info;
            return table.TryGetValue(Key(name), out info) ? info : null;
        }

        /// <summary>"" when the formula is valid (its own name is unknown to it), else the engine's
        /// message; a valid indicator is stored when addToTable is set.</summary>
        public string ComplieIndex(IndexInfo info, bool addToTable)
        {
            List<Paras_Def> parameters = info.ParasList ?? new List<Paras_Def>();
            string message = FormulaEngine.Check(info.Content, parameters.Select(p => p.ParasName), n => Key(n) == Key(info.Name) ? null : Resolve(n));
            if (message == "" && addToTable)
                table[Key(info.Name)] = info;
            return message;
        }

        /// <summary>The stored indicator of that name as the formula engine reads it, or null.</summary>
        public FormulaSource Resolve(string name)
        {
            IndexInfo info = GetIndexInfo(name);
            if (info == null)
                return null;
            return new FormulaSource
            {
                Text = info.Content,
                Parameters = (info.ParasList ?? new List<Paras_Def>()).ToDictionary(p => p.ParasName, p => p.DefaultValue)
            };
        }

        /// <summary>Raised with the name of each indicator deleted from the store.</summary>
        public event Action<string> IndexDeleted;

        public void DeleteIndexInfo(string name)
        {
            if (table.Remove(Key(name)))
                IndexDeleted?.Invoke(name);
        }

        public bool SaveIndexes()
        {
            return XmlStore.Save(File, Indexes.ToList());
        }
    }
}
