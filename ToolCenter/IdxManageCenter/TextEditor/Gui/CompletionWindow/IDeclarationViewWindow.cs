/*
 * Contract for a window with a settable description that can be shown and closed.
 */
namespace ToolCenter.IdxManageCenter.TextEditor.Gui.CompletionWindow
{
	public interface IDeclarationViewWindow
	{
		string Description {
			get;
			set;
		}
		void ShowDeclarationViewWindow();
		void CloseDeclarationViewWindow();
	}
}
