// Stand-in for the maker's namespaces BRITEZA.XTrend.Foundation.Indicator, .Common and
// .CommonControls.*, which the strategy and indicator editors import but take no type from.
namespace BRITEZA.XTrend.Foundation.Indicator { internal static class NamespaceMarker { } }
namespace BRITEZA.XTrend.Foundation.Common { internal static class NamespaceMarker { } }
namespace BRITEZA.XTrend.Foundation.CommonControls.BackgroundBool { internal static class NamespaceMarker { } }
namespace BRITEZA.XTrend.Foundation.CommonControls.EditorRich { internal static class NamespaceMarker { } }
