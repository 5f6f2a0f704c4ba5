namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
	/// <summary>
	/// This enumeration specifies the style of the viewer that paints
	/// a line at the current cursor position.
	/// </summary>
	public enum LineViewerStyle
	{
		/// <summary>
		/// No line is drawn.
		/// </summary>
		None,
		/// <summary>
		/// Default Style : the complete row is drawn
		/// </summary>
		FullRow
	}
}
