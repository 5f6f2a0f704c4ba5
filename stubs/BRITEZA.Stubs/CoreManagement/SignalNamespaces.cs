// Stand-in for the maker's namespaces that the signal graph imports but takes no type from
// (BRITEZA.XTrend.Foundation.XML, IndexComputing, CommonServices.Skin, Matrix.Data, Sending.Client).
namespace BRITEZA.XTrend.Foundation.XML { internal static class NamespaceMarker { } }
namespace BRITEZA.IndexCenterCore.IndexComputing.BaseDataProvider { internal static class NamespaceMarker { } }
namespace BRITEZA.IndexCenterCore.CommonServices.Skin { internal static class NamespaceMarker { } }
namespace BRITEZA.CoreManagement.Matrix.Data { internal static class NamespaceMarker { } }
namespace BRITEZA.CoreManagement.Sending.Client { internal static class NamespaceMarker { } }
namespace BRITEZA.CoreManagement.Sending.Client.Drawing { internal static class NamespaceMarker { } }
namespace BRITEZA.CoreManagement.Sending.Client.RealTime { internal static class NamespaceMarker { } }
namespace BRITEZA.CoreManagement.Sending.Client.Space { internal static class NamespaceMarker { } }
namespace BRITEZA.CoreManagement.Sending.Client.Control { internal static class NamespaceMarker { } }
