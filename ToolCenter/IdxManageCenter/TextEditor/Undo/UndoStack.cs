using System.Collections.Generic;

namespace ToolCenter.IdxManageCenter.TextEditor.Undo
{
    /// <summary>The document's edits, newest last; each step is undone as a whole.</summary>
    public class UndoStack
    {
        readonly Stack<IUndoableOperation[]> steps = new Stack<IUndoableOperation[]>();

        public UndoStack()
        {
            AcceptChanges = true;
        }

        /// <summary>False while an undo replays an edit, so the replay is not recorded.</summary>
        public bool AcceptChanges { get; set; }

        public int UndoItemCount
        {
            get { return steps.Count; }
        }

        public void Push(params IUndoableOperation[] step)
        {
            if (AcceptChanges) steps.Push(step);
        }

        public void Undo()
        {
            if (steps.Count == 0) return;
            IUndoableOperation[] step = steps.Pop();
            for (int i = step.Length - 1; i >= 0; i--)
            {
                step[i].Undo();
            }
        }

        public void ClearAll()
        {
            steps.Clear();
        }
    }
}
