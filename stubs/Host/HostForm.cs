// Stand-in for the trading-terminal host's main window: a toolbar of add-in items and a tab control
// of documents. It loads the add-in assemblies from its own folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.RENRILIN.AddIn;

namespace BRITEZA.Host
{
    public class HostForm : Form
    {
        /// <summary>The add-in assemblies the host loads from its folder.</summary>
        public static readonly string[] AddInFiles = { "BRITEZA.RENRILIN.AddIns.dll", "BRITEZA.RENRILIN.AddIns.Debug.dll", "ToolCenter.exe" };

        public ToolStrip ToolStrip { get; private set; }
        public TabControl Documents { get; private set; }
        public StatusStrip StatusStrip { get; private set; }

        public HostForm()
        {
            Text = "BRITEZA";
            Width = 1024;
            Height = 700;
            Documents = new TabControl { Dock = DockStyle.Fill };
            ToolStrip = new ToolStrip { Dock = DockStyle.Top };
            StatusStrip = new StatusStrip();
            Controls.Add(Documents);
            Controls.Add(ToolStrip);
            Controls.Add(StatusStrip);
            foreach (Assembly assembly in LoadAddInAssemblies())
                CreateToolStripItems(assembly);
        }

        static IEnumerable<Assembly> LoadAddInAssemblies()
        {
            // CodeBase is where the file was found, also when the runtime works from a shadow copy.
            string folder = Path.GetDirectoryName(new Uri(typeof(HostForm).Assembly.CodeBase).LocalPath);
            foreach (string file in AddInFiles)
            {
                string path = Path.Combine(folder, file);
                if (File.Exists(path))
                    yield return Load(path);
            }
        }

        /// <summary>Loads by name first, so an assembly that is already loaded keeps its types.</summary>
        static Assembly Load(string path)
        {
            try { return Assembly.Load(AssemblyName.GetAssemblyName(path)); }
            catch (FileNotFoundException) { return Assembly.LoadFrom(path); }
        }

        static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        /// <summary>Creates one instance of every [AddInToolStripItem] class of the assembly.</summary>
        void CreateToolStripItems(Assembly assembly)
        {
            foreach (Type type in TypesOf(assembly))
            {
                if (type.IsAbstract || !typeof(ToolStripItem).IsAssignableFrom(type) ||
                    !type.IsDefined(typeof(AddInToolStripItemAttribute), false))
                    continue;
                ToolStrip.Items.Add((ToolStripItem)Activator.CreateInstance(type));
            }
        }
    }
}
