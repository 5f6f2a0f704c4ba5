namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
	/// <summary>
	/// This enum specifies the type of a word. Used to optimize word
	/// connection in text buffer to get a better undo/redo behaviour.
	/// </summary>
	public enum TextWordType {
		/// <summary>
		/// Means the inserting/deleting a word
		/// </summary>
		Word,
		/// <summary>
		/// Mixed is used if more than one character space, or a tab or newlines
		/// or other non word characters are inserted.
		/// </summary>
		Space,
		/// <summary>
		/// Means that the char is written with the tab key.
		/// </summary>
		Tab
	}
}
