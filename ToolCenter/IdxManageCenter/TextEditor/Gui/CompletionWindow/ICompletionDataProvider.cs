using System.Collections.Generic;
using System.Windows.Forms;

namespace ToolCenter.IdxManageCenter.TextEditor.Gui.CompletionWindow
{
    /// <summary>Supplies the entries of a completion list and says which keys insert the chosen one.</summary>
    public interface ICompletionDataProvider
    {
        /// <summary>The images that ICompletionData.ImageIndex points into.</summary>
        ImageList ImageList { get; }

        /// <summary>Text typed before the list opened, or null.</summary>
        string PreSelection { get; }

        /// <summary>The entry selected when the list opens, or -1 for none.</summary>
        int DefaultIndex { get; }

        bool InsertSpace { get; set; }

        bool IsInsertionKey(char key);

        List<ICompletionData> GenerateCompletionData(Form parent, TextEditorControl control, char firstChar);
    }

    public interface ICompletionData
    {
        string Text { get; }

        int ImageIndex { get; }
    }
}
