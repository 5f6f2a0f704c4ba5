namespace ToolCenter.IdxManageCenter
{
    public interface ICodeCompletionBinding
    {
        /// <summary>Called with each character typed while no completion list is open.</summary>
        bool HandleKeyPress(FSTextEditorControl editor, char ch);
    }

    /// <summary>A letter typed opens the list of function names.</summary>
    public class FSCodeCompletionBinding : ICodeCompletionBinding
    {
        public bool HandleKeyPress(FSTextEditorControl editor, char ch)
        {
            if (!char.IsLetter(ch)) return false;
            editor.ShowAndSelectCompletionWindow(new CodeCompletionDataProvider(), ch);
            return true;
        }
    }
}
