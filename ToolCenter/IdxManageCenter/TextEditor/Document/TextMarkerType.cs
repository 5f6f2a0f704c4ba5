namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
	/// <summary>
	/// This enum specifies the type of the marker.
	/// </summary>
	public enum TextMarkerType {
		/// <summary>
		/// A solid block
		/// </summary>
		SolidBlock,
		
		/// <summary>
		/// An underlined block
		/// </summary>
		Underlined,
		/// <summary>
		/// A wave underlined block
		/// </summary>
		WaveLine
	}
}
