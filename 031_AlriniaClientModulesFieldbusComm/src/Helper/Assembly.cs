using System;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper
{
    /// <summary>
    /// Static helper-class for loadig a Assembly
    /// </summary>
    public class Assembly
    {
        /// <summary>
        /// Loads an .NET-Assembly from the assembly's filename dynamically.
        /// </summary>
        /// <param name="dirFilePath">Path to Assembly directory</param>
        /// <param name="filename">Filename of the assembly</param>
        /// <returns>Assembly instance, if loaded successfully. If not sucessfully loaded the assembly is null.</returns>
        public static System.Reflection.Assembly LoadAssembly(string dirFilePath, string filename = null)
        {
            // Returns null, without logging, when the file is missing; load errors are logged and
            // also give null.
            try
            {
                var path = dirFilePath;
                if (!string.IsNullOrEmpty(filename))
                {
                    path = System.IO.Path.Combine(dirFilePath, filename);
                }

                if (!System.IO.File.Exists(path))
                {
                    return null;
                }

                return System.Reflection.Assembly.LoadFrom(path);
            }
            catch (Exception e)
            {
                Logger.WriteError(null, ErrorId.HelperAssembly, e.Message);
                return null;
            }
        }

        /// <summary>
        /// Gets an instance of a class from the fieldbus's loaded assembly and the given type.
        /// </summary>
        public static object GetClassInstanz(System.Reflection.Assembly assembly, string className)
        {
            if (assembly == null)
            {
                return null;
            }

            try
            {
                // An unknown class name passes null to CreateInstance; the exception is caught,
                // logged, and null is returned.
                return Activator.CreateInstance(assembly.GetType(className));
            }
            catch (Exception e)
            {
                Logger.WriteError(null, ErrorId.HelperAssembly, e.Message);
                return null;
            }
        }
    }
}
