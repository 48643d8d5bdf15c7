using System.IO;
using System.Linq;
using System.Reflection;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class EmbeddedResourceReader
    {
        /// <summary>
        /// Returns the text of the assembly's embedded resource whose manifest name ends with
        /// resourceName (case-insensitive, first hit wins), read as UTF-8; null when there is none.
        /// </summary>
        public static string GetResourceString(Assembly assembly, string resourceName)
        {
            var manifestName = assembly.GetManifestResourceNames().FirstOrDefault(x => x.ToLower().EndsWith(resourceName.ToLower()));
            if (string.IsNullOrWhiteSpace(manifestName))
            {
                return null;
            }

            using (var stream = assembly.GetManifestResourceStream(manifestName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
