/*
 * Static key-to-folder store kept in FilePathsConfig.conf under the roaming configs folder. The
 * static constructor opens it once, before first use.
 */
using System.IO;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File
{
    public static class FilePathsConfigProvider
    {
        private static readonly KeyValueFileProvider Provider;
        private static readonly string FileName;

        static FilePathsConfigProvider()
        {
            FileName = System.IO.Path.Combine(SpecialFolders.RoamingConfigsPath, "FilePathsConfig.conf");
            Provider = new KeyValueFileProvider(FileName);
        }
        public static bool TryGet(string key, out string value) => Provider.File.TryGet(key, out value);
        /// <summary>
        /// Paths with an extension are stored as their directory, so C:\Data\a.csv becomes C:\Data;
        /// other paths are stored as given.
        /// </summary>
        public static void Save(string key, string path) => Provider.Save(key, System.IO.Path.HasExtension(path) ? Path.GetDirectoryName(path) : path);
    }
}
