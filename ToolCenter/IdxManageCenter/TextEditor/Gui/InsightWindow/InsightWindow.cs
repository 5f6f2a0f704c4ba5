using System.Windows.Forms;

namespace ToolCenter.IdxManageCenter.TextEditor.Gui.InsightWindow
{
    // The parameter-insight window that FSTextEditorControl declares; the formula editor opens none
    // (its ShowInsightWindow is empty).

    public class InsightWindow : Form
    {
    }

    public interface IInsightDataProvider
    {
    }
}
