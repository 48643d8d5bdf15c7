/*
 * Finds embedded resources by the end of their manifest name, either in the assembly of a given
 * type or in the calling assembly, and checks whether a named assembly file contains an exact
 * resource name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class EmbeddedResourceLoader
    {
        public static Stream LoadResource(Type typeFromAssembly, string resourceNameWithoutPath)
        {
            var executingAssembly = typeFromAssembly.GetTypeInfo().Assembly;

            // Case-insensitive suffix match taking the first hit, so "config.json" also matches a
            // resource ending "MyConfig.json"; null when nothing matches.
            var resourceName = executingAssembly.GetManifestResourceNames().FirstOrDefault(x => x.ToLower().EndsWith(resourceNameWithoutPath.ToLower()));

            if (!string.IsNullOrWhiteSpace(resourceName))
            {
                return executingAssembly.GetManifestResourceStream(resourceName);
            }

            return null;
        }

        public static bool ContainsResource(string assemblyName, string resourceName)
        {
            // The assembly file is looked up next to the assembly that called this method, and the
            // resource name must match exactly.
            string assemblyDir = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
            return Assembly.LoadFrom(Path.Combine(assemblyDir, assemblyName))
                .GetManifestResourceNames().Contains(resourceName);
        }

        public static Stream LoadResourceFromCalling(string resourceNameWithoutPath)
        {
            // GetCallingAssembly yields the assembly of the method that called this one, so the
            // lookup targets the caller's resources.
            var executingAssembly = Assembly.GetCallingAssembly();

            // Unlike LoadResource, this suffix match is case-sensitive.
            var resourceName = executingAssembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith(resourceNameWithoutPath));

            if (!string.IsNullOrWhiteSpace(resourceName))
            {
                return executingAssembly.GetManifestResourceStream(resourceName);
            }

            return null;
        }
    }
}
