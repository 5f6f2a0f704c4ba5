// Stand-in for the host framework's client services (BRITEZA.RENRILIN.Client.Common): agent id,
// registration, skins, the user folder, background work and the XML configuration beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BRITEZA.RENRILIN.Entity;
using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.RENRILIN.Client.Common
{
    /// <summary>The agent (distribution channel) settings of the host configuration.</summary>
    public static class UserAgentManager
    {
        public static string LoadAgentID()
        {
            return LoadAgentID("AgentID");
        }

        public static string LoadAgentID(string key)
        {
            return VersionUtility.GetObject<string>(key) ?? string.Empty;
        }
    }

    public static class Register
    {
        /// <summary>Registration is the sign-in service's work, which this host does not have.</summary>
        public static void Registe(IRemoting remoting)
        {
            MessageBox.Show("注册需要正式的用户服务，本宿主不提供注册。", "注册");
        }
    }

    /// <summary>Skins: the XML files of the Styles folder beside the program; the current one is kept in Config.</summary>
    public static class StyleConfig
    {
        public static event EventHandler CurrentStyleChanged;

        /// <summary>Nothing here adds or removes a skin, so the list never changes while the program runs.</summary>
        public static event EventHandler StyleListChanged;

        static string Folder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Styles"); }
        }

        public static IList<string> GetAllStyles()
        {
            if (!Directory.Exists(Folder))
                return new List<string>();
            return Directory.GetFiles(Folder, "*.xml").Select(Path.GetFileNameWithoutExtension).OrderBy(name => name).ToList();
        }

        /// <summary>The stored current skin, or the first one when none is stored.</summary>
        public static string GetCurrentStyleName()
        {
            string name = Config.GetNode(Config.Root, "Style").InnerText;
            return name != string.Empty ? name : GetAllStyles().FirstOrDefault();
        }

        public static string GetStyle(string name)
        {
            return File.ReadAllText(Path.Combine(Folder, name + ".xml"));
        }

        public static void SetStyleAsCurrent(string name)
        {
            Config.GetNode(Config.Root, "Style").InnerText = name;
            if (CurrentStyleChanged != null)
                CurrentStyleChanged(null, EventArgs.Empty);
        }
    }

    public interface IBusiness
    {
        /// <summary>The folder of the signed-in user's files.</summary>
        string GetUserFolder();
    }

    public static class Utilities
    {
        /// <summary>Runs the work on a pool thread, then done (or failed) on the control's thread.</summary>
        public static void ExecuteAsync(Action work, Action done, Action<Exception> failed, Control sync)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                Exception error = null;
                try { work(); }
                catch (Exception e) { error = e; }
                try
                {
                    if (error == null)
                        sync.BeginInvoke(done);
                    else
                        sync.BeginInvoke(failed, error);
                }
                catch (InvalidOperationException)
                {
                    // The control is gone: there is nothing left to show the result in.
                }
            });
        }
    }

    /// <summary>The client's XML configuration, Config.xml beside the program; every change is saved.</summary>
    public static class Config
    {
        static XmlDocument document;

        static string FileName
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml"); }
        }

        public static XmlNode Root
        {
            get
            {
                if (document == null)
                {
                    document = new XmlDocument();
                    if (File.Exists(FileName))
                        document.Load(FileName);
                    else
                        document.AppendChild(document.CreateElement("Config"));
                    document.NodeChanged += (sender, e) => document.Save(FileName);
                    document.NodeInserted += (sender, e) => document.Save(FileName);
                    document.NodeRemoved += (sender, e) => document.Save(FileName);
                }
                return document.DocumentElement;
            }
        }

        /// <summary>The child element of that name, added when it is missing.</summary>
        public static XmlNode GetNode(XmlNode parent, string name)
        {
            return parent[name] ?? parent.AppendChild(parent.OwnerDocument.CreateElement(name));
        }
    }
}
