/*
 * Holds one shared, writable base address for file downloads.
 */
namespace BRITEZA.RENRILIN.AddIns
{
    public static class OrgReportConfig
    {
      public static string DHQUrl = "http://downloads.example/updownfileA/files/";
    }
}
