using System;
using System.IO;
using System.Reflection;

namespace HTMLWriter2
{
    /// <summary>
    /// Program class: assembly lookup of the console start.
    /// </summary>
    partial class Program
    {
        /// <summary>
        /// Resolves an assembly that the loader did not find from the DLL of that name beside the
        /// exe; null when there is none.
        /// </summary>
        static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            string l_strDllPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, new AssemblyName(args.Name).Name + ".dll");
            if (File.Exists(l_strDllPath))
                return Assembly.LoadFrom(l_strDllPath);
            return null;
        }
    }
}
