/*
 * Records one insertion so it can be undone or redone. Undo removes text.Length characters at the
 * same offset, and Redo inserts the text again. Both turn off recording on the document's undo
 * stack around the edit, so a replay never pushes a new step of its own.
 */
using ToolCenter.IdxManageCenter.TextEditor.Document;

namespace ToolCenter.IdxManageCenter.TextEditor.Undo
{
    /// <summary>Text inserted at an offset: undo removes it, redo inserts it again.</summary>
    public class UndoableInsert : IUndoableOperation
    {
        readonly IDocument document;
        readonly int offset;
        readonly string text;

        public UndoableInsert(IDocument document, int offset, string text)
        {
            this.document = document;
            this.offset = offset;
            this.text = text;
        }

        public void Undo()
        {
            document.UndoStack.AcceptChanges = false;
            // For example, inserting "ab" at offset 3 is undone by removing 2 characters starting
            // at offset 3.
            document.Remove(offset, text.Length);
            document.UndoStack.AcceptChanges = true;
        }

        public void Redo()
        {
            document.UndoStack.AcceptChanges = false;
            document.Insert(offset, text);
            document.UndoStack.AcceptChanges = true;
        }
    }
}
