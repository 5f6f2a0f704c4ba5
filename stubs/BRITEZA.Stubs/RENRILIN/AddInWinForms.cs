// Stand-in for the host framework's Windows Forms add-in layer (BRITEZA.RENRILIN.AddIn.WinForms): the
// controller that shows add-in windows, and the panel that holds a document part.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>The host's add-in controller: its work item keeps the open document panels by name.</summary>
    public abstract class AddInController
    {
        protected AddInController()
        {
            WorkItem = new WorkItem();
        }

        public WorkItem WorkItem { get; private set; }

        /// <summary>Creates the type of the assembly beside the host and shows it at the location.</summary>
        public abstract void Show(string assembly, string typeName, Point location, IWin32Window owner);
    }

    /// <summary>The panel of a document: it fills its tab and holds the document's part.</summary>
    public class AddInPanel : Panel
    {
        public AddInPanel(Control part)
        {
            Dock = DockStyle.Fill;
            part.Dock = DockStyle.Fill;
            Controls.Add(part);
            Contents = new List<IAddInContent> { new AddInContent(part) };
        }

        public IList<IAddInContent> Contents { get; private set; }

        class AddInContent : IAddInContent
        {
            public AddInContent(object part) { AddPart = part; }
            public object AddPart { get; private set; }
        }
    }

    public interface IAddInContent
    {
        object AddPart { get; }
    }
}
