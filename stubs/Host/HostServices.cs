// Stand-in for the trading-terminal host's services to the add-ins: the signed-in identity with the
// profile service, the user folder, and the controller that shows add-in windows.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIn.DLL;
using BRITEZA.RENRILIN.AddIn.WinForms;
using BRITEZA.RENRILIN.Client.Common;
using BRITEZA.RENRILIN.Entity;
using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.Host
{
    /// <summary>
    /// The sign-in service is not rebuilt: the identity is the trial account. The profile of a user
    /// is read from the files ipages.json and iservices.json in the folder of that user id.
    /// </summary>
    class HostRemoting : IRemoting, IRENRILINFactory, IInitialStaticInfo
    {
        public Identity Identity { get; } = new Identity { UserName = "试用账号", UserID = string.Empty };

        public IRENRILINFactory RENRILINFactory { get { return this; } }

        public IInitialStaticInfo GetInitialStaticInfo() { return this; }

        public string GetIpages(string userId) { return Profile(userId, "ipages.json"); }

        public string GetIservices(string userId) { return Profile(userId, "iservices.json"); }

        /// <summary>The folder of the users' files: setting UserFolder, beside the program.</summary>
        public static string UsersFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, VersionUtility.GetObject<string>("UserFolder") ?? "Users"); }
        }

        static string Profile(string userId, string file)
        {
            string path = Path.Combine(UsersFolder, userId, file);
            return userId != string.Empty && File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }
    }

    /// <summary>The signed-in user's folder: named by the user id, or by the name when there is no id.</summary>
    class HostBusiness : IBusiness
    {
        readonly IRemoting remoting;

        public HostBusiness(IRemoting remoting) { this.remoting = remoting; }

        public string GetUserFolder()
        {
            Identity identity = remoting.Identity;
            string folder = Path.Combine(HostRemoting.UsersFolder, identity.UserID != string.Empty ? identity.UserID : identity.UserName);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    /// <summary>Shows a window type of an assembly beside the host, joined like every add-in object.</summary>
    class HostController : AddInController
    {
        readonly AddInJoiner joiner;
        readonly Action<string> report;

        public HostController(AddInJoiner joiner, Action<string> report)
        {
            this.joiner = joiner;
            this.report = report;
        }

        public override void Show(string assembly, string typeName, Point location, IWin32Window owner)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assembly);
            Type type = File.Exists(path) ? AddInAssemblies.Load(path).GetType(typeName) : null;
            if (type == null)
            {
                report(string.Format("找不到 {0} 中的 {1}", assembly, typeName));
                return;
            }
            var form = (Form)Activator.CreateInstance(type);
            joiner.Join(form);
            form.StartPosition = FormStartPosition.Manual;
            form.Location = location;
            form.Show(owner);
        }
    }
}
