/*
 * An immutable pair: Text replaces the typed word when the item is chosen, and ImageIndex selects
 * its icon from the provider's ImageList.
 */
using ToolCenter.IdxManageCenter.TextEditor.Gui.CompletionWindow;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>自动完成列表中的一项: 函数名及其图标。</summary>
    public class CodeCompletionData : ICompletionData
    {
        public CodeCompletionData(string text, int imageIndex)
        {
            Text = text;
            ImageIndex = imageIndex;
        }

        public string Text { get; private set; }

        public int ImageIndex { get; private set; }
    }
}
