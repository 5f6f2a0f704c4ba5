/*
 * Delegate signature for handlers that receive LineLengthEventArgs from a sender.
 */
namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
	public delegate void LineLengthEventHandler(object sender, LineLengthEventArgs e);
}
