/*
 * Defines a three-member enum that classifies a key result for completion.
 */
namespace ToolCenter.IdxManageCenter.TextEditor.Gui.CompletionWindow
{
	public enum CompletionDataProviderKeyResult {
		NormalKey,
		InsertionKey,
		BeforeStartKey
	}
}
