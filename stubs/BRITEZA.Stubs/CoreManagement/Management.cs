// Stand-in for the maker's core management library (BRITEZA.CoreManagement): one store of
// indicators, groups and strategies, kept as XML files under a data folder.
using System;
using System.IO;
using System.Runtime.Serialization;
using BRITEZA.CoreManagement.CommonDataSource;

namespace BRITEZA.CoreManagement
{
    public static class IManagementFactory
    {
        static string dataFolder;
        static Management instance;

        /// <summary>Where the stores are kept; setting it starts a fresh store read from there.</summary>
        public static string DataFolder
        {
            get { return dataFolder ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserData"); }
            set { dataFolder = value; instance = null; }
        }

        public static IManagement GetInstance()
        {
            return instance ?? (instance = new Management());
        }
    }

    public partial interface IManagement
    {
        SimpleIndexManager GetSimpleIndexManager();
        IGroupManager GetGroupManager();
        IIndex GetIndex(string name);
        IStrategyManager GetStrategyManager();
        IHorizontalIndexManager GetHorizontalIndexManager();
    }

    public partial class Management : IManagement
    {
        readonly SimpleIndexManager indexes = new SimpleIndexManager();
        readonly GroupManager groups;
        readonly StrategyManager strategies = new StrategyManager();

        public Management()
        {
            groups = new GroupManager(indexes);
            horizontal = new HorizontalIndexManager(indexes);
        }

        public SimpleIndexManager GetSimpleIndexManager() { return indexes; }

        public IGroupManager GetGroupManager() { return groups; }

        /// <summary>The stored indicator of that name, or null.</summary>
        public IIndex GetIndex(string name) { return indexes.GetIndexInfo(name); }

        public IStrategyManager GetStrategyManager() { return strategies; }
    }

    /// <summary>Reads and writes one store file of the data folder as DataContract XML.</summary>
    static class XmlStore
    {
        /// <summary>The file from the data folder, or on the first run the seed of that name from
        /// data/ beside the program; a new T when neither exists.</summary>
        public static T Load<T>(string file, params Type[] knownTypes) where T : new()
        {
            string path = Path.Combine(IManagementFactory.DataFolder, file);
            if (!File.Exists(path))
                path = Path.Combine(DataSource.DataFolder, file);
            if (!File.Exists(path))
                return new T();
            using (FileStream stream = File.OpenRead(path))
                return (T)new DataContractSerializer(typeof(T), knownTypes).ReadObject(stream);
        }

        /// <summary>Writes the file into the data folder; false when the disk refuses it.</summary>
        public static bool Save<T>(string file, T value, params Type[] knownTypes)
        {
            try
            {
                Directory.CreateDirectory(IManagementFactory.DataFolder);
                using (FileStream stream = File.Create(Path.Combine(IManagementFactory.DataFolder, file)))
                    new DataContractSerializer(typeof(T), knownTypes).WriteObject(stream, value);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>A deep copy through the same serializer.</summary>
        public static T Copy<T>(T value, params Type[] knownTypes)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T), knownTypes);
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
