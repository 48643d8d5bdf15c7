/*
 * Unpacks snapshot archives into folders, by default random subfolders of one root under the
 * system temp path, and sorts the files inside into device configuration (.cdf), event log (.cdp)
 * and chart (.bin) detail files. CreateSnapshotFile ties the steps together:
 * UnzipSnapshotsToTempFolder calls UnzipSnapshots, which first turns a text .cst into a temporary
 * .csf through TransformIfTextFormat and then unpacks it. Each result is an UnzipSnapshotData
 * keyed by the input path, and CreateSnapshotDetailFiles then reads the unpacked folder. The only
 * shared state is the static temp root. Unpacked folders stay on disk until the caller removes
 * them with DeleteTempFolders or DeleteTempFolder.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Factories;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot
{
    public static class SnapshotManager
    {
        /// <summary>
        /// Set once in the static constructor. Every temp unzip gets its own random subfolder below
        /// it, so deleting this root removes all of them at once.
        /// </summary>
        private static readonly string _tmpPathRoot;

        /// <summary>
        /// These texts become the InfoText of UnzipSnapshotData, one for each failure case and one
        /// for success.
        /// </summary>
        private static string SNAPSHOT_FILE_NOT_EXISTS_TEXT => "Die Snapshot-Datei is nicht vorhanden!";
        private static string SNAPSHOT_FILE_COULDNT_TRANS_TEXT => "Die Datei konnte nicht in eine Binärdatei umgewandelt werden!";
        private static string SNAPSHOT_FILE_COULDNT_UNZIP => "Die Datei konnte nicht entpackt werden!";
        private static string UNZIP_OK_TEXT => "Das Entpacken war erfolgreich.";

        static SnapshotManager()
        {
            // Only the path is built here. Nothing on disk is created.
            _tmpPathRoot = Path.Combine(Path.GetTempPath(), nameof(SnapshotManager));
        }

        /// <summary>
        /// The root is a folder of this class under Path.GetTempPath(), so a recursive delete
        /// removes only the folders unpacked by this class. Any failure, such as a file locked by another
        /// process, is swallowed.
        /// </summary>
        public static void DeleteTempFolder()
        {
            try
            {
                if (Directory.Exists(_tmpPathRoot))
                {
                    Directory.Delete(_tmpPathRoot, true);
                }

            }
            catch
            {
                //Unimportant
            }
        }

        /// <summary>
        /// Returns true only when a new temp .csf was written from a .cst. For a .csf it returns
        /// false with the input name unchanged. For any other extension it returns false with null,
        /// which UnzipSnapshots treats as a failed transform.
        /// </summary>
        public static bool TransformIfTextFormat(string filename, out string csfFileName)
        {
            // ToLower makes the check case-insensitive. A null extension falls into the "not .cst"
            // branch.
            var extension = Path.GetExtension(filename)?.ToLower();

            csfFileName = null; 
            if (extension == ".csf")
            {
                csfFileName = filename;
                return false;
            }
            else if (extension != ".cst")
            {
                return false;
            }

            // The converted file goes directly into the system temp path, not under the class
            // root, so DeleteTempFolder does not remove it. UnzipSnapshots deletes it itself when
            // this method returned true.
            csfFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            // Clears any file that already has this random name, so the conversion writes to a
            // fresh path.
            if (File.Exists(csfFileName))
            {
                File.Delete(csfFileName);
            }

            try
            {
                FileConverter.ConvertFromAscii(filename, csfFileName);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false with an empty SnapshotFile when the file is missing or its extension is
        /// not in the snapshot group. A .cst or .csf is unpacked into a temp folder, and that
        /// folder stays on disk with the returned SnapshotFile. Other snapshot extensions are
        /// passed to CreateSnapshotDetailFiles directly as a single file.
        /// </summary>
        public static bool CreateSnapshotFile(string fileName, out SnapshotFile snapshotFile)
        {

            snapshotFile = new SnapshotFile();

            if (!File.Exists(fileName))
            {
                return false;
            }

            var fileExtensionType = FileExtensions.GetFileExtensionType(fileName);
            if (!FileExtensions.ContainedInGroup(fileExtensionType, FileGroupExtensionType.SnapshotFiles))
            {
                return false;
            }

            if (fileExtensionType == FileExtensionType.Cst || fileExtensionType == FileExtensionType.Csf)
            {
                //Is a .cst or .csf file and must be unzipped.
                var unzippedDict = UnzipSnapshotsToTempFolder(null, CancellationToken.None, fileName);
                // UnzipSnapshots keys its results by the exact name passed in, so the same
                // fileName is used for the lookup.
                if (!unzippedDict.TryGetValue(fileName, out UnzipSnapshotData unzipData))
                {
                    return false;
                }

                var tempFolderPath = unzipData.TempFolderPath;
                if (!unzipData.IsValid)
                {
                    // The failed snapshot still carries the info text, so the caller can show the
                    // reason. The folder is removed because it may hold a partial unpack.
                    snapshotFile = new SnapshotFile(fileName, tempFolderPath, unzipData.InfoText, null);

                    if (Directory.Exists(tempFolderPath))
                    {
                        Directory.Delete(tempFolderPath, true);
                    }

                    return false;
                }

                // GetFiles lists only the top level of the folder. Files in subfolders of the
                // archive are not classified.
                var unzippedFiles = Directory.GetFiles(unzipData.TempFolderPath);

                var unzippedSnapshotFiles = CreateSnapshotDetailFiles(unzippedFiles);

                snapshotFile = new SnapshotFile(fileName, tempFolderPath, unzipData.InfoText, unzippedSnapshotFiles);

                return true;
            }
            else
            {
                // The single file is classified by its extension in CreateSnapshotDetailFiles,
                // without unzipping.
                var snapshotDetailFile = CreateSnapshotDetailFiles(fileName);

                snapshotFile = new SnapshotFile(snapshotDetailFile);
                return true;
            }
        }

        /// <summary>
        /// Handles each distinct name in order, giving each its own folder under targetPath.
        /// Cancellation is checked before each file and returns only the results gathered so far.
        /// Every processed name gets exactly one entry with its validity, folder and text.
        /// </summary>
        public static Dictionary<string, UnzipSnapshotData> UnzipSnapshots(string targetPath, Action<string> currentFileInfo, CancellationToken cancellationToken, params string[] snapshotFileNames)
        {
            var dict = new ConcurrentDictionary<string, UnzipSnapshotData>();

            // Distinct compares exact strings, so "a.cst" and "A.cst" are both processed.
            var distinctedFileNames = snapshotFileNames.Distinct().ToList();

            for (int runIdx = 0; runIdx < distinctedFileNames.Count; runIdx++)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return new Dictionary<string, UnzipSnapshotData>(dict);
                }

                var fileInfo = distinctedFileNames[runIdx];
                // Reports the path before any work on it, for progress display.
                currentFileInfo?.Invoke(fileInfo);

                if (!File.Exists(fileInfo))
                {
                    dict.TryAdd(fileInfo, new UnzipSnapshotData(false, string.Empty, SNAPSHOT_FILE_NOT_EXISTS_TEXT));
                    continue;
                }

                //First we have to transform the .cst to .csf file to unzip later on
                var wasTransformed = TransformIfTextFormat(fileInfo, out string transformedFileName);

                // Null means the extension is neither .cst nor .csf.
                if (transformedFileName == null)
                {
                    dict.TryAdd(fileInfo, new UnzipSnapshotData(false, string.Empty, SNAPSHOT_FILE_COULDNT_TRANS_TEXT));
                    continue;
                }

                // For example, targetPath "T" and input "D:\x\dev1.csf" give "T\dev1". The next
                // call may return a different path, and that returned path is the one that gets
                // used.
                var targetPathUnzip = Path.Combine(targetPath, Path.GetFileNameWithoutExtension(fileInfo));

                try
                {
                    targetPathUnzip = targetPathUnzip.CreateDirectoryWithSubsequentNumberIfNedded();

                    ZipUtilNative.UnZipFiles(transformedFileName, targetPathUnzip);
                }
                catch (Exception)
                {
                    // The folder path is kept even on failure, so CreateSnapshotFile can delete
                    // the partial folder.
                    dict.TryAdd(fileInfo, new UnzipSnapshotData(false, targetPathUnzip, SNAPSHOT_FILE_COULDNT_UNZIP));

                    // Only the temporary .csf is deleted, never the caller's input file.
                    if (wasTransformed)
                    {
                        File.Delete(transformedFileName);
                    }

                    continue;
                }

                dict.TryAdd(fileInfo, new UnzipSnapshotData(true, targetPathUnzip, UNZIP_OK_TEXT));

                if (wasTransformed)
                {
                    File.Delete(transformedFileName);
                }
            }

            return new Dictionary<string, UnzipSnapshotData>(dict);
        }

        /// <summary>
        /// Each call unpacks into a fresh random folder under the class root, so separate calls
        /// never share a folder.
        /// </summary>
        public static Dictionary<string, UnzipSnapshotData> UnzipSnapshotsToTempFolder(Action<string> currentFileInfo = null, CancellationToken ct = default, params string[] snapshotFileNames)
        {
            return UnzipSnapshots(Path.Combine(_tmpPathRoot, Path.GetRandomFileName()), currentFileInfo, ct, snapshotFileNames);
        }

        public static Task<Dictionary<string, UnzipSnapshotData>> UnzipSnapshotsToTempFolderAsync(Action<string> currentFileInfo = null, CancellationToken ct = default, params string[] snapshotFileNames)
        {
            // Passing ct to Task.Run cancels the task if it has not started yet. Once it is
            // running, cancellation returns the partial dictionary instead.
            return Task.Run(() =>
            {
                return UnzipSnapshotsToTempFolder(currentFileInfo, ct, snapshotFileNames);
            }, ct);
        }

        public static Task<Dictionary<string, UnzipSnapshotData>> UnzipSnapshotsAsync(string targetPath, Action<string> currentFileInfo, CancellationToken cancellationToken, params string[] snapshotFileNames)
        {
            return Task.Run(() => UnzipSnapshots(targetPath, currentFileInfo, cancellationToken, snapshotFileNames), cancellationToken);
        }

        /// <summary>
        /// Only entries marked valid are deleted. A failure in Directory.Delete is not caught. The
        /// random parent folder made by UnzipSnapshotsToTempFolder stays until DeleteTempFolder is
        /// called.
        /// </summary>
        public static void DeleteTempFolders(Dictionary<string, UnzipSnapshotData> snapshotUnzipDict)
        {
            foreach (var keyVal in snapshotUnzipDict)
            {
                if (keyVal.Value.IsValid)
                {
                    Directory.Delete(keyVal.Value.TempFolderPath, true);
                }
            }
        }

        public static Task DeleteTempFoldersAsync(Dictionary<string, UnzipSnapshotData> snapshotUnzipDict)
        {
            return Task.Run(() => DeleteTempFolders(snapshotUnzipDict));
        }

        /// <summary>
        /// Get the best suitable parse method and create the snapshot detail files.
        /// </summary>
        /// <param name="unzippedFiles"></param>
        /// <returns></returns>
        public static SnapshotDetailFile[] CreateSnapshotDetailFiles(params string[] unzippedFiles)
        {
            // The result lists the config entry first, then the event log, then every chart file.
            // Product type, variant and ident type read from the .cdf are copied into the later
            // entries, and they stay Unknown or null when there is no .cdf.
            var snapshotFiles = new List<SnapshotDetailFile>();

            if (!unzippedFiles.Any())
            {
                return snapshotFiles.ToArray();
            }

            //First, let's take a look for device configuration files.
            var cdfFileName = unzippedFiles.SingleOrDefault(x => x.ToLower().EndsWith(".cdf"));
            var productType = ProductType.Unknown;
            var deviceIdentType = DeviceIdentType.Unknown;
            int? variant = null;
            // One flag is reused by every section. Each section sets it again before creating its
            // entry.
            var successfulParsed = true;

            if (cdfFileName != null)
            {
                FileDatasetRenlanix deviceconfigRenlanix = null;

                string serialNumber = null, orderNumber = null;
                try
                {
                    if (!File.Exists(cdfFileName))
                    {
                        successfulParsed = false;
                    }
                    else
                    {
                        successfulParsed = true;
                        deviceconfigRenlanix = XmlHelper.DeserializeObject<FileDatasetRenlanix>(cdfFileName);
                        // Serial and order numbers are looked up by parameter id among the
                        // deserialized parameters, and they stay null if not found.
                        serialNumber = deviceconfigRenlanix?.Parameter.FirstOrDefault(x => x.Id == DataObjectHelper.GetIdentifier(ParameterId.PRM_1762_SerialNumber))?.Value;
                        orderNumber = deviceconfigRenlanix?.Parameter.FirstOrDefault(x => x.Id == DataObjectHelper.GetIdentifier(ParameterId.PRM_1760_OrderNumber))?.Value;

                        if (deviceconfigRenlanix != null)
                        {
                            productType = (ProductType)deviceconfigRenlanix.DeviceType;
                            deviceIdentType = deviceconfigRenlanix.GetDeviceIdentType();

                            // The variant comes from DeviceVariant when it is specified. Otherwise
                            // it is parsed out of the firmware version parameter, and the version
                            // that call returns is discarded.
                            if (deviceconfigRenlanix.DeviceVariantSpecified)
                            {
                                variant = deviceconfigRenlanix.DeviceVariant;
                            }
                            else
                            {
                                //Get Version and variant from the firmware deprecated Deviceconfig
                                var firmwareDataObject = deviceconfigRenlanix.Parameter.FirstOrDefault(x => x.Id == DataObjectHelper.GetIdentifier(ParameterId.PRM_1759_FirmwareVersion));
                                if (firmwareDataObject != null)
                                {
                                    EmbeddedVersion.GetVersionAndVariantFromFirmware(firmwareDataObject.Value, out Version version, out variant);
                                }
                            }
                        }

                    }
                }
                catch
                {
                    // Any exception marks the entry as not parsed, but the entry is still added
                    // with whatever values were read before the failure.
                    successfulParsed = false;
                }

                var snapshotFileDeviceConfig = new SnapshotDetailFileDeviceConfig(cdfFileName, serialNumber, orderNumber, productType,
                variant, deviceIdentType, successfulParsed, deviceconfigRenlanix);

                snapshotFiles.Add(snapshotFileDeviceConfig);
            }

            //Second, let's take a look for event log files.
            var eventLogFileName = unzippedFiles.SingleOrDefault(x => x.ToLower().EndsWith(".cdp"));

            if (eventLogFileName != null)
            {
                // Here the defaults are empty strings, unlike the null defaults in the .cdf
                // section.
                string serialNumber = string.Empty;
                string orderNumber = string.Empty;

                if (!File.Exists(eventLogFileName))
                {
                    successfulParsed = false;
                }
                else
                {
                    successfulParsed = true;

                    try
                    {
                        // A failure here keeps successfulParsed true. Only a missing file marks
                        // the entry as not parsed.
                        EventLogFileFactory.GetSerialAndOrderNumber(eventLogFileName, out serialNumber, out orderNumber);
                    }
                    catch
                    {
                        // unimportant 
                    }
                }

                var snapshotFileEventLog = new SnapshotDetailFileEventLog(eventLogFileName, serialNumber, orderNumber, productType,
                variant, deviceIdentType, successfulParsed);

                snapshotFiles.Add(snapshotFileEventLog);
            }


            // Each .bin file becomes its own entry.
            var binFileNames = unzippedFiles.Where(x => x.ToLower().EndsWith(".bin")).ToList();

            //Now let's take a look for characteristic chart files
            if (binFileNames.Any())
            {
                //Last, let's take a look for characteristic chart files
                foreach (var binFile in binFileNames)
                {

                    string serialNumber = string.Empty;
                    string orderNumber = string.Empty;

                    if (!File.Exists(binFile))
                    {
                        successfulParsed = false;
                    }
                    else
                    {
                        successfulParsed = true;
                        // This call is not wrapped in a try, so an exception goes up to the caller
                        // and no result array is returned.
                        ChartFileFactory.GetSerialAndOrderNumber(binFile, out serialNumber, out orderNumber);
                    }

                    var snapshotFileChartFile = new SnapshotDetailFileChartFile(binFile, serialNumber, orderNumber, productType,
                    variant, deviceIdentType, successfulParsed);

                    snapshotFiles.Add(snapshotFileChartFile);
                }
            }

            return snapshotFiles.ToArray();
        }
    }

    /// <summary>
    /// Holds the outcome for one input file. TempFolderPath is empty when the file never reached
    /// unzipping, and it is set even when unzipping failed.
    /// </summary>
    public class UnzipSnapshotData
    {
        public bool IsValid;
        public string TempFolderPath;
        public string InfoText;

        public UnzipSnapshotData(bool isValid, string tempFolderPath, string infoText)
        {
            IsValid = isValid;
            TempFolderPath = tempFolderPath;
            InfoText = infoText;
        }
    }
}
