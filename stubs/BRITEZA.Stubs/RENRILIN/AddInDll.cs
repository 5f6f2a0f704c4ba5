// Stand-in for the host framework's add-in loader (BRITEZA.RENRILIN.AddIn.DLL): loads the add-in
// assemblies of a folder and lists their types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace BRITEZA.RENRILIN.AddIn.DLL
{
    public static class AddInAssemblies
    {
        /// <summary>The types of those files of the folder that exist.</summary>
        public static IEnumerable<Type> TypesOf(string folder, IEnumerable<string> files)
        {
            return files.Select(file => Path.Combine(folder, file)).Where(File.Exists).SelectMany(path => TypesOf(Load(path)));
        }

        /// <summary>Loads by name first, so an assembly that is already loaded keeps its types.</summary>
        public static Assembly Load(string path)
        {
            try { return Assembly.Load(AssemblyName.GetAssemblyName(path)); }
            catch (FileNotFoundException) { return Assembly.LoadFrom(path); }
        }

        static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }
}
