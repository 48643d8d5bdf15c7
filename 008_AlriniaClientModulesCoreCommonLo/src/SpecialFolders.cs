using System;
using System.IO;
using System.Reflection;

namespace Alrinia.Client.Modules.Core.Common.Logic.Base
{
    /// <summary>
    /// Application folders: %AppData%\Alrinia\&lt;ApplicationName&gt;\... for configuration, logs and
    /// legal texts, and a temp folder. The application sets its name once at start
    /// (SetApplicationName); until then the entry assembly's name is used.
    /// </summary>
    public static class SpecialFolders
    {
        private const string FirstLevelFolderName = "Alrinia";
        private const string ConfigsFolderName = "Configs";
        private const string LogsFolderName = "Logs";
        private const string LegalTextsFolderName = "LegalTexts";
        private const string RecentConnectionsFileName = "RecentConnections.xml";

        private static string _applicationName;

        public static string ApplicationName =>
            _applicationName ?? Assembly.GetEntryAssembly()?.GetName().Name ?? "Application";

        public static void SetApplicationName(string applicationName)
        {
            _applicationName = applicationName;
        }

        /// <summary>Application folder inside the user's roaming AppData.</summary>
        public static string RoamingPath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), FirstLevelFolderName, ApplicationName);

        public static string RoamingConfigsPath => Path.Combine(RoamingPath, ConfigsFolderName);

        public static string RoamingLogsPath => Path.Combine(RoamingPath, LogsFolderName);

        public static string RoamingLegalTextsPath => Path.Combine(RoamingPath, LegalTextsFolderName);

        /// <summary>File of the recently used connections, in the configuration folder.</summary>
        public static string RoamingRecentConnectionsFilePath => Path.Combine(RoamingConfigsPath, RecentConnectionsFileName);

        /// <summary>Folder for files that are not kept.</summary>
        public static string TempPath => Path.Combine(Path.GetTempPath(), FirstLevelFolderName, ApplicationName);

        /// <summary>
        /// Deletes the temp folder with all its content. Files still in use keep the folder; it is
        /// then left for the next run.
        /// </summary>
        public static void DeleteTempFolder()
        {
            if (!Directory.Exists(TempPath))
                return;

            try
            {
                Directory.Delete(TempPath, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
