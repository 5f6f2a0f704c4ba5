// Stand-in for the maker's namespace BRITEZA.CoreManagement.IndexManagement, which the external
// indicator window imports but takes no type from.
namespace BRITEZA.CoreManagement.IndexManagement { internal static class NamespaceMarker { } }
