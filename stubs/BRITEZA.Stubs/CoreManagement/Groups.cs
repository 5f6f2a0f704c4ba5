// Stand-in for the maker's group store (BRITEZA.CoreManagement): the names a manager lists, one
// Group<type>.xml per group type under the data folder.
using System.Collections.Generic;
using System.Linq;
using BRITEZA.IndexCenterCore.Common;

namespace BRITEZA.CoreManagement
{
    public interface IGroupManager
    {
        /// <summary>The group the manager window shows, null before it shows one.</summary>
        IGroup CurrentGroup { get; set; }
        IGroup GetGroup(GroupType type);
    }

    public interface IGroup
    {
        /// <summary>The listed names in their order.</summary>
        List<GroupNode> Nodes { get; }
        IGroupNode Find(string name);
        bool Save(GroupType type);
    }

    public interface IGroupNode
    {
        string Name { get; set; }
    }

    /// <summary>One listed name with the kind of indicator it names.</summary>
    public class GroupNode : IGroupNode
    {
        public string Name { get; set; }
        public IndexType IndexType { get; set; }
    }

    public class Group : IGroup
    {
        public Group()
        {
            Nodes = new List<GroupNode>();
        }

        public List<GroupNode> Nodes { get; set; }

        public IGroupNode Find(string name)
        {
            return Nodes.FirstOrDefault(n => n.Name == name);
        }

        public bool Save(GroupType type)
        {
            return XmlStore.Save(GroupManager.FileOf(type), this);
        }
    }

    public class GroupManager : IGroupManager
    {
        readonly SimpleIndexManager indexes;
        readonly Dictionary<GroupType, Group> groups = new Dictionary<GroupType, Group>();

        public GroupManager(SimpleIndexManager indexes)
        {
            this.indexes = indexes;
        }

        internal static string FileOf(GroupType type)
        {
            return "Group" + type + ".xml";
        }

        public IGroup CurrentGroup { get; set; }

        /// <summary>The stored group; the indicator group starts as every stored indicator.</summary>
        public IGroup GetGroup(GroupType type)
        {
            Group group;
            if (!groups.TryGetValue(type, out group))
            {
                group = XmlStore.Load<Group>(FileOf(type));
                if (type == GroupType.Index && group.Nodes.Count == 0)
                    group.Nodes.AddRange(indexes.Indexes.Select(i => new GroupNode { Name = i.Name, IndexType = i.IndexType }));
                groups[type] = group;
            }
            return group;
        }
    }
}
