/*
 * A menu item that opens its Link in a browser when clicked. The container injects its services
 * through setter-only properties, and the remoting identity decides whether the link opens as it
 * is or is wrapped in a format string looked up under the key SSO.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIn;
using System.ComponentModel;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.Remoting;
using System.Xml.Serialization;
using BRITEZA.RENRILIN.Entity;

namespace BRITEZA.RENRILIN.AddIns
{
	[AddInToolStripItem("Link")]
	public class JLinkToolStripMenuItem : ToolStripMenuItem
	{
		IAddInContainer addInContainer;
		/// <summary>
		/// Must be injected before any click with a non-empty Link, because OnClick reads its
		/// Identity.
		/// </summary>
		IRemoting remoting;
		[Dependency]
		public IAddInContainer AddInContainer
		{
			set
			{
				this.addInContainer = value;
			}
		}

		[Dependency]
		public IRemoting Remoting
		{
			set
			{
				this.remoting = value;
			}
		}


		[Browsable(false)]
		[AddInParameter]
		public string Link
		{
			get { return this.link; }
			set { this.link = value; }
		}
		/// <summary>
		/// The empty default makes a click do nothing until Link is set.
		/// </summary>
		string link = string.Empty;

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (!string.IsNullOrEmpty(link))
			{
				// A user with this exact name gets the bare link and skips the format string.
				if (remoting.Identity.UserName == "试用账号")
				{
					Browser.Open(link);
					return;
				}
				// The link and the user ID are passed to the format string as its two arguments.
				Browser.Open(string.Format(VersionUtility.GetObject<string>("SSO"),link, remoting.Identity.UserID));
			}

		}
	}
}
