using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.FX.App.CDT2.Ui.Common.Services
{
    
    #region Using Directives

    using System;
    using System.IO;
    using System.Linq;

    using Alrinia.Client.Modules.Utils.Common.Logic.Info;
    using Alrinia.Client.Modules.Core.Common.Logic.Base;

    #endregion
    /// <summary>
    /// provides methods for path to application specific folders
    /// </summary>
    public static class SpecialFolders
    {
        #region ** consts **

        private const string FirstLevelFolderName = "Alrinia";
        private const string FirmwareFolderName = "Firmware";
        private const string CompatibilityFolderName = "Compatibility";
        private const string SnapshotsFolderName = "Snapshots";
        private const string ConfigurationsFolderName = "Configurations";
        private const string LegalTextsFolderName = "LegalTexts";
        private const string DeviceDocsFolderName = "DeviceDocuments";
        private const string LogsFolderName = "Logs";
        private const string ExceptionFolderName = "Exceptions";
        private const string PermissionsFolderName = "Permissions";
        private const string ProcessDataMonitorFolderName = "ProcessDataMonitor";
        private const string StatusReportRulesFolderName = "StatusReportRules";
        private const string LogFolderName = "Log";
        private const string DataDefinitionsFolderName = "DataDefinitions";
        private const string SnapshotAnalyzerFolderName = "SnapshotAnalyzer";
        private const string TimeChangeFolder = "TimeChange";
        private const string ConfigsFolderName = "Configs";
        private const string FieldbusFolderName = "Fieldbus";
        private const string UsageStatisticsFolderName = "UsageStatistics";
        private const string ProcessControllerAssistantFolderName = "PID-Assistant";

        private static string PermissionsFileName => "User.per";

        /// <summary>
        /// gets the permissions file name including the folder
        /// </summary>
        public static string PermissionsFileNameAbs => Path.Combine(AppDocumentsPathPermissions, PermissionsFileName);

        private static string CredentialsFileName => "User.cred";

        /// <summary>
        /// gets the credentials file name including the folder
        /// </summary>
        public static string CredentialsFileNameAbs => Path.Combine(AppDocumentsPathPermissions, CredentialsFileName);

        /// <summary>
        /// a global application name
        /// </summary>
        public static readonly string ApplicationName;

        private static readonly string AppDocumentsPathAlrinia;

        /// <summary>
        /// application folder inside user/AppData/Roaming 
        /// </summary>
        public static readonly string AppDocumentsPathRoot;

        /// <summary>
        /// application firmware folder inside user/AppData/Roaming 
        /// </summary>
        public static readonly string AppDocumentsPathFirmware;

        /// <summary>
        /// application legal texts folder inside user/AppData/Roaming 
        /// </summary>
        public static readonly string AppDocumentsPathLegalTexts;

        /// <summary>
        /// application logs folder inside user/AppData/Roaming 
        /// </summary>
        public static readonly string AppDocumentsPathLogs;

        /// <summary>
        /// application exceptions folder inside user/AppData/Roaming 
        /// </summary>
        public static readonly string AppDocumentsPathExceptionLogs;

        /// <summary>
        /// application permissions folder inside user/AppData/Roaming 
        /// </summary>
        public static readonly string AppDocumentsPathPermissions;

        /// <summary>
        /// application time change folder inside user/AppData/Roaming
        /// </summary>
        public static readonly string AppDocumentsPathTimeChange;

        /// <summary>
        /// application data definitions folder inside user/AppData/Roaming
        /// </summary>
        public static readonly string AppDocumentsPathDataDefs;

        /// <summary>
        /// application configuration definitions folder inside user/AppData/Roaming
        /// </summary>
        public static readonly string AppDocumentsPathConfigs;

        /// <summary>
        /// application fieldbus parameter folder inside user/AppData/Roaming
        /// </summary>
        public static readonly string AppDocumentsPathFieldbus;
        
        /// <summary>
        /// application usage statistics folder inside user/AppData/Roaming
        /// </summary>
        public static readonly string AppDocumentsPathUsageStatistics;

        private static readonly string UserDocumentsPath;
        private static readonly string UserDocumentsPathAlrinia;

        /// <summary>
        /// application root folder inside Documents
        /// </summary>
        public static readonly string UserDocumentsPathRoot;

        /// <summary>
        /// application firmware folder inside Documents
        /// </summary>
        public static readonly string UserDocumentsPathFirmware;

        /// <summary>
        /// application firmware compatibility folder inside Documents
        /// </summary>
        public static readonly string UserDocumentsPathFirmwareCompatibility;

        /// <summary>
        /// application snapshot folder inside Documents
        /// </summary>
        public static readonly string UserDocumentsPathSnapshots;

        /// <summary>
        /// application configuration folder inside Documents
        /// </summary>
        public static readonly string UserDocumentsPathConfigurations;

        /// <summary>
        /// application device documentation folder inside Documents
        /// </summary>
        public static readonly string UserDocumentsPathDeviceDocs;

        /// <summary>
        /// application data definitions folder inside Documents
        /// </summary>
        public static readonly string UserDocumentsPathDataDef;

        /// <summary>
        /// application snapshot analyzer folder inside Documents
        /// </summary>
        public static readonly string UserDocumentsSnapshotAnalyzer;
        
        /// <summary>
        /// application process data monitor log folder inside Documents
        /// </summary>
        public static readonly string UserDocumentsPathPDMLog;

        /// <summary>
        /// application status report rules logs folder inside Documents
        /// </summary>
        public static readonly string UserDocumentsPathSRRLogs;
        
        /// <summary>
        /// application status report rules folder inside Documents
        /// </summary>
        public static readonly string UserDocumentsPathSRR;

        /// <summary>
        /// Folder containing pid assistant settings for device configurations
        /// </summary>
        public static readonly string UserDocumentsProcessControllerAssistant;

        /// <summary>
        /// a global temp path
        /// </summary>
        public static readonly string TempPath;

        #endregion

        #region ** public properties **

        /// <summary>
        /// gets the last exception occurred while creating folders
        /// </summary>
        public static Exception LastException { get; private set; }

        #endregion

        /// <summary>
        /// initializes the <see cref="SpecialFolders" /> class
        /// </summary>
        static SpecialFolders()
        {
            ApplicationName = "CDT 2020";
            if (ApplicationInfo.IsTestVersion)
            {
                ApplicationName += " [TEST]";
            }
            else if (ApplicationInfo.IsDevVersion)
            {
                ApplicationName += " [DEV]";
            }

            global::Alrinia.Client.Modules.Core.Common.Logic.Base.SpecialFolders.SetApplicationName(ApplicationName);

            // for files which are not saved permanently
            TempPath = GetTemporaryDirectory();

            // Application folders for user
            AppDocumentsPathAlrinia = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                FirstLevelFolderName);

            AppDocumentsPathRoot = Path.Combine(AppDocumentsPathAlrinia, ApplicationName);

            // Documents folders for the user
            UserDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            UserDocumentsPathAlrinia = Path.Combine(UserDocumentsPath, FirstLevelFolderName);
            UserDocumentsPathRoot = Path.Combine(UserDocumentsPathAlrinia, ApplicationName);
            
            // AppData folders 
            AppDocumentsPathFirmware = Path.Combine(AppDocumentsPathRoot, FirmwareFolderName);
            AppDocumentsPathLegalTexts = Path.Combine(AppDocumentsPathRoot, LegalTextsFolderName);
            AppDocumentsPathLogs = Path.Combine(AppDocumentsPathRoot, LogsFolderName);
            AppDocumentsPathExceptionLogs = Path.Combine(AppDocumentsPathRoot, ExceptionFolderName);
            AppDocumentsPathPermissions = Path.Combine(AppDocumentsPathRoot, PermissionsFolderName);
            AppDocumentsPathTimeChange = Path.Combine(AppDocumentsPathRoot, TimeChangeFolder);
            AppDocumentsPathDataDefs = Path.Combine(AppDocumentsPathRoot, DataDefinitionsFolderName);
            AppDocumentsPathConfigs = Path.Combine(AppDocumentsPathRoot, ConfigsFolderName);
            AppDocumentsPathFieldbus = Path.Combine(AppDocumentsPathRoot, FieldbusFolderName);
            AppDocumentsPathUsageStatistics = Path.Combine(AppDocumentsPathRoot, UsageStatisticsFolderName);

            // Documents folders 
            UserDocumentsPathFirmware = Path.Combine(UserDocumentsPathRoot, FirmwareFolderName);
            UserDocumentsPathFirmwareCompatibility = Path.Combine(UserDocumentsPathFirmware, CompatibilityFolderName);
            UserDocumentsPathSnapshots = Path.Combine(UserDocumentsPathRoot, SnapshotsFolderName);
            UserDocumentsPathConfigurations = Path.Combine(UserDocumentsPathRoot, ConfigurationsFolderName);
            UserDocumentsPathDeviceDocs = Path.Combine(UserDocumentsPathRoot, DeviceDocsFolderName);
            UserDocumentsPathDataDef = Path.Combine(UserDocumentsPathRoot, DataDefinitionsFolderName);
            UserDocumentsSnapshotAnalyzer = Path.Combine(UserDocumentsPathRoot, SnapshotAnalyzerFolderName);
            UserDocumentsPathPDMLog = Path.Combine(UserDocumentsPathRoot, ProcessDataMonitorFolderName, LogFolderName);
            UserDocumentsPathSRR = Path.Combine(UserDocumentsPathRoot, StatusReportRulesFolderName);
            UserDocumentsPathSRRLogs = Path.Combine(UserDocumentsPathSRR, LogsFolderName);
            UserDocumentsProcessControllerAssistant = Path.Combine(UserDocumentsPathRoot, ProcessControllerAssistantFolderName);
            CreateSpecialFolders();
        }

        /// <summary>
        /// creates all global application folders
        /// </summary>
        private static void CreateSpecialFolders()
        {
            RenameOldFolders();

            foreach (var pathField in typeof(SpecialFolders).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                                                            .Where(f => f.FieldType == typeof(string) && f.Name.StartsWith("AppDocuments")
                                                                                                      || f.Name.StartsWith("UserDocuments"))
                                                            .ToList())
            {
                var path = pathField.GetValue(null).ToString();
                if (!Directory.Exists(path))
                {
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch (Exception e)
                    {
                        LastException = e;
                    }
                }
            }
        }

        /// <summary>
        /// renames old version of folders
        /// </summary>
        private static void RenameOldFolders()
        {
            void Renname(string sourceDirName, string destDirName)
            {
                if (!Directory.Exists(sourceDirName))
                {
                    return;
                }
                if (Directory.Exists(destDirName))
                {
                    return;
                }

                try
                {
                    var filesOnly = Directory.GetFiles(sourceDirName, "*", SearchOption.AllDirectories);
                    Directory.CreateDirectory(destDirName);
                    foreach (var file in filesOnly)
                    {
                        Directory.CreateDirectory(Directory.GetParent(file.Replace(sourceDirName, destDirName)).FullName);
                        File.Move(file, file.Replace(sourceDirName, destDirName));
                    }

                    Directory.Delete(sourceDirName, true);
                }
                catch (Exception e)
                {
                    LastException = e;
                }
            }

            if (ApplicationInfo.IsTestVersion)
            {
                Renname(Path.Combine(AppDocumentsPathAlrinia, "CDT2_Test"), AppDocumentsPathRoot);
                Renname(Path.Combine(UserDocumentsPathAlrinia, "CDT2_Test"), UserDocumentsPathRoot);
            }
            else if (ApplicationInfo.IsDevVersion)
            {
                Renname(Path.Combine(AppDocumentsPathAlrinia, "CDT2_Dev"), AppDocumentsPathRoot);
                Renname(Path.Combine(UserDocumentsPathAlrinia, "CDT2_Dev"), UserDocumentsPathRoot);
            }
            else
            {
                Renname(Path.Combine(AppDocumentsPathAlrinia, "CDT2"), AppDocumentsPathRoot);
                Renname(Path.Combine(UserDocumentsPathAlrinia, "CDT2"), UserDocumentsPathRoot);
            }
        }

        /// <summary>
        /// Gets a temporarily folder path
        /// </summary>
        /// <returns>A temp folder path</returns>
        private static string GetTemporaryDirectory()
        {
            var tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempFolder);
            return tempFolder;
        }

        /// <summary>
        /// Generates a temporarily folder path
        /// </summary>
        /// <returns>A temp folder path</returns>
        public static string CreateTempFolder()
        {
            var folder = Path.Combine(TempPath, Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Deletes the temporarily directory
        /// </summary>
        public static void DeleteTempFolder()
        {
            // delete the directory with all its content
            if (Directory.Exists(TempPath))
            {
                try
                {
                    Directory.Delete(TempPath, true);
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "DeleteTempFolder");
                }
            }

            global::Alrinia.Client.Modules.Core.Common.Logic.Base.SpecialFolders.DeleteTempFolder();
        }
    }
}
