using System;
using System.Diagnostics;

namespace BRITEZA.RENRILIN.AddIns
{
	/// <summary>
	/// Opens an address in the system's browser. Mono's shell execute finds xdg-open but starts
	/// nothing, so on Unix the address is handed to xdg-open itself.
	/// </summary>
	internal static class Browser
	{
		public static void Open(string address)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				Process.Start("xdg-open", "\"" + address + "\"");
			else
				Process.Start(address);
		}
	}
}
