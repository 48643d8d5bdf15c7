using System.IO;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Properties
{
    /// <summary>
    /// Texts embedded in this assembly.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// XML schema (XSD) of a firmware description file.
        /// </summary>
        internal static string FirmwareDescription => ReadText("Alrinia.Client.Modules.Utils.Common.Logic.Properties.FirmwareDescription.xsd");

        private static string ReadText(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream(name))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
