using System.Xml;
using System.Collections.Generic;

namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
	/// <summary>
	/// This interface is used for providing syntax mode files for
	/// highlighting.
	/// </summary>
	public interface ISyntaxModeFileProvider
	{
		/// <value>
		/// The <see cref="ICollection"/> with available syntax mode files.
		/// </value>
		ICollection<SyntaxMode> SyntaxModes {
			get;
		}
		
		/// <summary>
		/// Gives an XML reader over the file of one listed syntax mode.
		/// </summary>
		XmlTextReader GetSyntaxModeFile(SyntaxMode syntaxMode);
		void UpdateSyntaxModeList();
	}
}
