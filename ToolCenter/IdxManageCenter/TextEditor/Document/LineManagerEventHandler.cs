/*
 * Delegate signature for handlers that receive LineManagerEventArgs from a sender.
 */
namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
	public delegate void LineManagerEventHandler(object sender, LineManagerEventArgs e);
}
