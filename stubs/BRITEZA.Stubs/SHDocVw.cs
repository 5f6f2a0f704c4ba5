// Stand-in for the SHDocVw interop assembly (Internet Explorer's COM type library): only the
// IWebBrowser2 member the add-ins use, declared by hand as a dispatch interface.
using System.Runtime.InteropServices;

namespace SHDocVw
{
    [ComImport, Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebBrowser2
    {
        /// <summary>True keeps the browser from showing dialog boxes (script errors among them).</summary>
        [DispId(551)]
        bool Silent { get; set; }
    }
}
