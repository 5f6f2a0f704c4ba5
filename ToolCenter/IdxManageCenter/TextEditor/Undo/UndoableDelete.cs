/*
 * Records one deleted span of text so that Undo inserts it back at the saved offset and Redo
 * removes the same number of characters there again, with the undo stack told to ignore both edits
 * while they run.
 */
using System;
using ToolCenter.IdxManageCenter.TextEditor.Document;

namespace ToolCenter.IdxManageCenter.TextEditor.Undo
{
	public class UndoableDelete : IUndoableOperation
	{
		IDocument document;
		int       offset;
		string    text;
		
		public UndoableDelete(IDocument document, int offset, string text)
		{
			if (document == null) {
				throw new ArgumentNullException("document");
			}
			// An offset equal to TextLength is accepted; that is the position just past the last
			// character.
			if (offset < 0 || offset > document.TextLength) {
				throw new ArgumentOutOfRangeException("offset");
			}
			
			this.document = document;
			this.offset   = offset;
			this.text     = text;
		}
		
		#region ICSharpCode.TextEditor.Document.IUndoableOperation interface implementation
		public void Undo()
		{
			document.UndoStack.AcceptChanges = false;
			document.Insert(offset, text);
			document.UndoStack.AcceptChanges = true;
		}
		
		public void Redo()
		{
			document.UndoStack.AcceptChanges = false;
			document.Remove(offset, text.Length);
			document.UndoStack.AcceptChanges = true;
		}
		
		#endregion
	}
}
