namespace ToolCenter.IdxManageCenter.TextEditor.Undo
{
	/// <summary>
	/// An operation that can be undone and redone.
	/// </summary>
	public interface IUndoableOperation
	{
		/// <summary>
		/// Undo and Redo should be exact inverses so they can alternate repeatedly.
		/// </summary>
		void Undo();
		void Redo();
	}
}
