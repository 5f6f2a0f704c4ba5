namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
	public enum IndentStyle
	{
		/// <summary>
		/// No indentation is applied, unlike the Auto and Smart modes below.
		/// </summary>
		None,
		/// <summary>
		/// The indentation from the previous line is kept the same.
		/// </summary>
		Auto,
		/// <summary>
		/// Context sensitive indentation is used. (use indentationstrategy)
		/// </summary>
		Smart
	}
}
