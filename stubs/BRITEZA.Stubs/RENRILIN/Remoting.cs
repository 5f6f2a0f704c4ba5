// Stand-in for the host framework's remoting contract (BRITEZA.RENRILIN.Remoting): the signed-in
// identity and the profile service, both served by the host.
namespace BRITEZA.RENRILIN.Remoting
{
    public interface IRemoting
    {
        Identity Identity { get; }
        IRENRILINFactory RENRILINFactory { get; }
    }

    public class Identity
    {
        public string UserName { get; set; }
        public string UserID { get; set; }
    }

    public interface IRENRILINFactory
    {
        IInitialStaticInfo GetInitialStaticInfo();
    }

    /// <summary>The profile service: JSON texts about a user.</summary>
    public interface IInitialStaticInfo
    {
        /// <summary>{headPic, extendInfo:[_, coins, level, reputation]}</summary>
        string GetIpages(string userId);

        /// <summary>{newSystemCount, newCommonCount, newAnnouncementCount}</summary>
        string GetIservices(string userId);
    }
}
