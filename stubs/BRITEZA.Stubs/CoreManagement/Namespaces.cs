// Stand-in for the maker's namespace BRITEZA.IndexCenterCore.Channel, which the screening centre's
// window imports but takes no type from.
namespace BRITEZA.IndexCenterCore.Channel { internal static class NamespaceMarker { } }
