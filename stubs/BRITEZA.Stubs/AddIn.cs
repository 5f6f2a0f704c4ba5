// Stand-in for the host framework's add-in attributes (BRITEZA.RENRILIN.AddIn): the host reads them
// to find the toolbar items and document parts of an add-in assembly.
using System;

namespace BRITEZA.RENRILIN.AddIn
{
    /// <summary>Marks a ToolStripItem class that the host creates into its toolbar.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AddInToolStripItemAttribute : Attribute
    {
        public AddInToolStripItemAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }
}
