using System;
using System.Windows.Forms;

namespace ToolCenter.IdxManageCenter.TextEditor.Actions
{
    /// <summary>The editing keys of the text area: Ctrl+X, C, V, A and Z.</summary>
    internal static class EditActions
    {
        /// <summary>Runs the action bound to keys; false when none is.</summary>
        public static bool Execute(TextArea textArea, Keys keys)
        {
            ClipboardHandler clipboard = textArea.ClipboardHandler;
            switch (keys)
            {
                case Keys.Control | Keys.X:
                    clipboard.Cut(textArea, EventArgs.Empty);
                    return true;
                case Keys.Control | Keys.C:
                    clipboard.Copy(textArea, EventArgs.Empty);
                    return true;
                case Keys.Control | Keys.V:
                    clipboard.Paste(textArea, EventArgs.Empty);
                    return true;
                case Keys.Control | Keys.A:
                    clipboard.SelectAll(textArea, EventArgs.Empty);
                    return true;
                case Keys.Control | Keys.Z:
                    textArea.Document.UndoStack.Undo();
                    return true;
            }
            return false;
        }
    }
}
