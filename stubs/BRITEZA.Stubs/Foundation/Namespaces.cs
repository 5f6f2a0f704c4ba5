// Stand-in for the maker's framework namespaces (BRITEZA.Foundation.Common, .Log, .Windows and
// BRITEZA.DataProvision) that the tool centre's graphs import but take no type from.
namespace BRITEZA.Foundation.Common { internal static class NamespaceMarker { } }
namespace BRITEZA.Foundation.Log { internal static class NamespaceMarker { } }
namespace BRITEZA.Foundation.Windows { internal static class NamespaceMarker { } }
namespace BRITEZA.DataProvision { internal static class NamespaceMarker { } }
