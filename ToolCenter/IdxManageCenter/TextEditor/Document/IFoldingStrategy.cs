using System.Collections.Generic;

namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
	/// <summary>
	/// This interface is used for folding strategys that fold text-areas
	/// based in a document. E.G. XML-Files or C#-Files
	/// </summary>
	public interface IFoldingStrategy
	{
		/// <summary>
		/// Generates the foldings for our document.
		/// </summary>
		/// <param name="document">The current document.</param>
		/// <param name="fileName">The filename of the document.</param>
		/// <param name="parseInformation">Extra parse information, not used in most cases.</param>
		/// <returns>
		/// A new List with new FoldMarkers or null, when no foldings should be created
		/// </returns>
		List<FoldMarker> GenerateFoldMarkers(IDocument document, string fileName, object parseInformation);
	}
}
