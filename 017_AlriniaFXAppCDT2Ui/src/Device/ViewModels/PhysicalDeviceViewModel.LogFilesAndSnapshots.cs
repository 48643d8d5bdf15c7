/*
 * Handles a physical device's diagnostic actions: toggling long-term recording through a
 * non-persistent data object, downloading the event log and chart files into temporary folders for
 * the layout's viewers, and building snapshots. CreateSnapshot runs DownloadSnapshotFiles inside a
 * modal progress window. That method reads the event log, chart files and configuration into a
 * per-serial-number temp folder, then hands the folder to SaveSnapshotFile, which zips it,
 * converts it and moves the result into the user's snapshot directory. Each download action first
 * calls TestFileSystemIsOk, which lets it proceed only when neither left Ctrl nor left Shift is
 * held. The recording and download handlers raise the shared IsBusy flag and clear it on both
 * their success and error paths, and statistics events record durations and failure reasons.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using SnapshotError = Alrinia.Common.Statistics.Enums.SnapshotError;
using Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation;
using Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using MessageBox = Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;


namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public partial class PhysicalDeviceViewModel : DevicePanelViewModel, ICancelableProgressBusy
    {
        /// <summary>
        /// Returns true only when the device supports long-term recording and a successful read of
        /// data object 4846 yields exactly "1". An error response, any other value, or an exception
        /// gives false; an exception is also logged and shown to the user.
        /// </summary>
        private async Task<bool> CheckIsLongTermRecordingActive()
        {
            if (!RenlanixDeviceInfoService.IsLongTermRecordingSupported)
            {
                return false;
            }

            try
            {
                // Reads the same object and storage type that the start and stop methods write to.
                var resp = await RenlanixService.ReadDataObjectAsync(4846, DataObjectType.NonPersistent);
                if (!resp.Error)
                {
                    return resp.Value == "1";
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBox.MessageBoxEx.ShowError(Application.Current.MainWindow, ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Chooses the action from the cached IsLongTermRecordingActive flag rather than re-reading
        /// the device, so the flag has to be kept in step by the start and stop methods.
        /// </summary>
        private void ToggleLongTermRecording()
        {
            if (IsLongTermRecordingActive)
            {
                StopLongTermRecording();
            }
            else
            {
                StartLongTermRecording();
            }
        }

        /// <summary>
        /// Being async void, it must not let exceptions escape, so the try/catch logs and shows
        /// them. The flag and the statistics event change only on a non-error response, so a
        /// rejected write leaves the flag as it was, with no message.
        /// </summary>
        private async void StopLongTermRecording()
        {
            IsBusy = true;
            IsIndeterminate = true;
            try
            {
                var resp = await RenlanixService.WriteDataObjectAsync(4846, DataObjectType.NonPersistent, "0");
                if (!resp.Error) //success
                {
                    IsLongTermRecordingActive = false;
                    AlriniaStatisticsLogger.SendEvent(new ToggleLongTermMonitoringEvent(false));
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBox.MessageBoxEx.ShowError(Application.Current.MainWindow, ex.Message);
            }

            // IsBusy is reset after the catch so both the success and failure paths release the
            // busy state. InvalidateRequerySuggested then makes WPF re-evaluate command
            // CanExecute, so commands bound to the recording state see the new flag.
            IsBusy = false;
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Mirrors StopLongTermRecording but writes "1". The flag is set to true and the statistics
        /// event sent only when the device accepts the write.
        /// </summary>
        private async void StartLongTermRecording()
        {
            IsBusy = true;
            IsIndeterminate = true;

            try
            {
                var resp = await RenlanixService.WriteDataObjectAsync(4846, DataObjectType.NonPersistent, "1");
                if (!resp.Error) //success
                {
                    IsLongTermRecordingActive = true;
                    AlriniaStatisticsLogger.SendEvent(new ToggleLongTermMonitoringEvent(true));
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBox.MessageBoxEx.ShowError(Application.Current.MainWindow, ex.Message);
            }

            IsBusy = false;
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Returns silently when TestFileSystemIsOk returns false, because a modifier key is held.
        /// That check happens before IsBusy is set, so no busy state is left behind.
        /// </summary>
        private async void DownloadAndShowEventLogFile()
        {
            try
            {
                var testFileSystemIsOk = await TestFileSystemIsOk();

                if (!testFileSystemIsOk)
                    return;

                IsBusy = true;

                var result = await RenlanixService.ReadEventLogFileAsync();
                // A null result, an error flag, null data and zero bytes all count as failure. In
                // that case a ReadEventLogEvent with duration 0 is recorded, the user is warned,
                // and the device is disconnected before returning.
                if (result == null || result.Error || result.Data == null || !result.Data.Any())
                {
                    //Warning to user with message box
                    AlriniaStatisticsLogger.SendEvent(new ReadEventLogEvent(0));
                    MessageBox.MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingTheEventLog);

                    await RenlanixService.DisconnectDeviceAsync();

                    IsBusy = false;
                    return;
                }

                // The read log is saved to a temporary file and shown in the event log viewer panel of
                // this device's layout, which deletes the folder when it is disposed.
                var tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(tempFolder);
                // EventLogFileName is also the name CheckActuatorLogFilesAvailability looks for on
                // the device, so the local copy keeps the device file's name.
                var eventLogFileName = Path.Combine(tempFolder, EventLogFileName);
                File.WriteAllBytes(eventLogFileName, result.Data);
                if (Parent is DeviceLayoutViewModel deviceLayoutViewModel)
                {
                    deviceLayoutViewModel.AddTempFolderPath(tempFolder);
                    await deviceLayoutViewModel.OpenEventLogViewerFile(eventLogFileName, null, LoadedDataDefinitionVersion);
                }

                IsBusy = false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBox.MessageBoxEx.ShowError(Application.Current.MainWindow, ex.Message);
                IsBusy = false;
            }
        }

        /// <summary>
        /// Reads the chart files of the device and shows them in the chart viewer panel of this
        /// device's layout; the files are saved to a temporary folder that the layout deletes when
        /// it is disposed.
        /// </summary>
        private async void DownloadAndShowChartFiles()
        {
            try
            {
                var testFileSystemIsOk = await TestFileSystemIsOk();

                if (!testFileSystemIsOk)
                    return;

                IsBusy = true;

                // The stopwatch times only the device read, not the file writes. Its time is
                // reported in ReadCharacteristicsEvent only after the read has succeeded.
                var stp = Stopwatch.StartNew();
                var result = await RenlanixService.ReadChartFilesAsync();
                stp.Stop();
                if (result == null || result.Error || result.FilesData == null || !result.FilesData.Any())
                {
                    MessageBox.MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingOfChartFiles);
                    IsBusy = false;
                    return;
                }

                AlriniaStatisticsLogger.SendEvent(new ReadCharacteristicsEvent(stp.Elapsed.TotalSeconds));

                var tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(tempFolder);
                var chartFileNames = new List<string>();
                // Entries whose content is null are skipped rather than failing the whole read.
                // Path.GetFileName drops the device directory from each key, so all files land
                // flat in the temp folder. Two keys with the same file name would overwrite each
                // other, the later one winning, while the same path is added to chartFileNames
                // twice.
                foreach (var chartFile in result.FilesData.Where(x => x.Value != null))
                {
                    var chartFileName = Path.Combine(tempFolder, Path.GetFileName(chartFile.Key));
                    File.WriteAllBytes(chartFileName, chartFile.Value);
                    chartFileNames.Add(chartFileName);
                }

                if (Parent is DeviceLayoutViewModel deviceLayoutViewModel)
                {
                    deviceLayoutViewModel.AddTempFolderPath(tempFolder);
                    // The array lists only the files actually written, in the order FilesData
                    // enumerated them.
                    deviceLayoutViewModel.OpenChartViewerFiles(chartFileNames.ToArray(), null);
                }

                IsBusy = false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBox.MessageBoxEx.ShowError(Application.Current.MainWindow, ex.Message);
                IsBusy = false;
            }
        }

        /// <summary>
        /// Returns true at once on the normal path, when neither left Ctrl nor left Shift is held.
        /// With a modifier held it runs a diagnostic action instead, shows a description of it in a
        /// message box and returns false, so the calling download is skipped.
        /// </summary>
        private async Task<bool> TestFileSystemIsOk()
        {
            if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.LeftShift))
                return true;

            string filePath = null;
            AppResponseReadFile testFileResult;
            string desc = null;
            // With both keys held, the communication log text is written to a local file only if
            // the target folder exists. The message reports the attempted path either way.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftShift))
            {
                var file = IoLogger.GetCommunicationLog(false);
                var folder = @"f:\temp\ttt";
                var filename = "ttt.txt";

                if (Directory.Exists(folder))
                {
                    File.WriteAllText(Path.Combine(folder, filename), file);
                }

                desc = "Try to write file: " + Path.Combine(folder, filename);
            }
            else if (Keyboard.IsKeyDown(Key.LeftCtrl))
                filePath = LogFilesDevicePath + "\\" + "CCTETI01.BIN";
            else if (Keyboard.IsKeyDown(Key.LeftShift))
                filePath = LogFilesDevicePath + "\\" + "TEST123.TXT";

            // Reached with a path only when exactly one of the two keys is held; Ctrl and Shift
            // each pick a different file under LogFilesDevicePath. The message puts the file's
            // reported Size next to the number of bytes actually received, which is blank when
            // Data is null.
            if (filePath != null)
            {
                testFileResult = await RenlanixService.ReadFileAsync(filePath);
                desc = $"File: Path = {filePath}, Size = {testFileResult.Size} / {testFileResult.Data?.Length}";
            }

            MessageBox.MessageBoxEx.Show(Application.Current.MainWindow, desc);
            return false;
        }

        /// <summary>
        /// Checks whether the event log file and chart files are available on the device.
        /// </summary>
        /// <param name="service">The Renlanix service</param>
        /// <param name="updateUserStatistics">By default, a "statistic tracking" is done for event, where log files are absent.
        /// Set to false to disable statistics responsibility.</param>
        public static async Task<LogFilesAvailability> CheckActuatorLogFilesAvailability(RenlanixService service, bool updateUserStatistics = true)
        {
            // Starts from a freshly constructed availability object and returns it unchanged when
            // the device reports no directory info for LogFilesDevicePath.
            var logFilesAvailability = new LogFilesAvailability();
            
            var resp = await service.ReadDirectoryInfoAsync(LogFilesDevicePath);
            if (resp.DirectoryInfo == null)
                return logFilesAvailability;

            // The event log must match EventLogFileName exactly, including case. Chart files, by
            // contrast, are any file entry whose name ends in ".bin" in any letter case; a
            // directory with such a name does not count.
            logFilesAvailability.EventLogAvailable = resp.DirectoryInfo.DirectoryObjects.Any(x => x.Name == EventLogFileName);
            // The missing-event-log statistics event is sent only when statistics are requested
            // and CurrentDeviceValues is set, because it reports the firmware version, serial
            // number and order number from it.
            if (!logFilesAvailability.EventLogAvailable && updateUserStatistics && service.CurrentDeviceValues != null)
                AlriniaStatisticsLogger.SendEvent(new ActuatorErrorOccuredEvent(ActuatorProblem.MissingFileEventLog, service.CurrentDeviceValues.FirmwareVersion, service.CurrentDeviceValues.SerialNumber, service.CurrentDeviceValues.OrderNumer));

            logFilesAvailability.ChartFilesAvailable = resp.DirectoryInfo.DirectoryObjects.Any(x => x.Name.ToLower().EndsWith(".bin") && x.Type == DirectoryObjectInfoType.File);

            return logFilesAvailability;
        }

        /// <summary>
        /// Returns the snapshot file path, or null when the user cancels or a step fails; a failed
        /// chart read returns string.Empty instead. Files are collected in tempFolder\serial: the
        /// event log as serial.cdp, the chart files by name, then whatever
        /// DownloadAndSaveConfiguration writes.
        /// </summary>
        private async Task<string> DownloadSnapshotFiles(CancellationToken? token, ProgressHandler progressHandler)
        {
            string serialNumber = SerialNumber;
            var tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // A random temp folder name gives each call its own folder. Both path parts pass
            // through FileHelper.CheckAndCorrectPath before they are combined.
            var snapshotTempFolder = Path.Combine(FileHelper.CheckAndCorrectPath(tempFolder), FileHelper.CheckAndCorrectPath(serialNumber));

            Directory.CreateDirectory(snapshotTempFolder);

            string fileNameWithoutExt = SerialNumber;
            // durationInSeconds adds up the three read phases for the final success event. For
            // example, an event log read of 2.0 s, a chart read of 3.5 s and a configuration read
            // of 1.5 s give 7.0 s. The failure events report only the time of the phase that
            // failed.
            double durationInSeconds = 0.0;
            Stopwatch stp;
            try
            {
                #region Event log

                // do we need to read event log file
                if (IsEventLogFileAvailable)
                {
                    // This phase is skipped when IsEventLogFileAvailable is false, which leaves no
                    // .cdp file in the snapshot. The token and progressHandler are passed through
                    // to the read.
                    progressHandler.InfoTitle = SoftwareTexts.T_PhysicalDeviceViewModel_TheEventLogIsRead;
                    stp = Stopwatch.StartNew();
                    var resultEventLog = await RenlanixService.ReadEventLogFileAsync(token, progressHandler);
                    stp.Stop();
                    durationInSeconds = stp.Elapsed.TotalSeconds;

                    // Cancellation is checked before errors, so a cancelled read never writes any
                    // data and the method returns null.
                    if (resultEventLog.IsCancelled)
                    {
                        AlriniaStatisticsLogger.SendEvent(new SnapshotCreateEvent(false, stp.Elapsed.TotalSeconds, SnapshotError.Cancel, string.Empty));
                        return null;
                    }
                    else if (resultEventLog.Error || resultEventLog.Data == null || !resultEventLog.Data.Any())
                    {
                        //Warning to user
                        Log.Warning("DownloadSnapshot: Reading EventLog is erroneous {0}", resultEventLog);
                        // An unreadable event log ends the whole snapshot. The protocol error goes
                        // into both the statistics event and the message, the device is
                        // disconnected, and null is returned.
                        AlriniaStatisticsLogger.SendEvent(new SnapshotCreateEvent(false, stp.Elapsed.TotalSeconds, SnapshotError.EventLogNotAvailable, resultEventLog.ServiceProtocol.Error.ToString()));
                        MessageBox.MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingTheEventLog + "\n\n" + resultEventLog.ServiceProtocol.Error.GetDisplayText(resultEventLog.ServiceProtocol.ErrorMessage));

                        await RenlanixService.DisconnectDeviceAsync();

                        return null;
                    }
                    else
                    {
                        AlriniaStatisticsLogger.SendEvent(new ReadEventLogEvent(stp.Elapsed.TotalSeconds));
                        File.WriteAllBytes(Path.Combine(snapshotTempFolder, fileNameWithoutExt + ".cdp"), resultEventLog.Data);
                    }
                }

                #endregion

                #region Chart files

                // do we need to read chart files
                if (AreChartFilesAvailable)
                {
                    // The shared progressHandler is cleared and retitled before each later phase.
                    progressHandler.Clear();
                    progressHandler.InfoTitle = SoftwareTexts.T_PhysicalDeviceViewModel_TheChartFilesAreRead;
                    stp = Stopwatch.StartNew();
                    var resultChartFiles = await RenlanixService.ReadChartFilesAsync(token, progressHandler);
                    stp.Stop();
                    durationInSeconds = durationInSeconds + stp.Elapsed.TotalSeconds;

                    if (resultChartFiles.IsCancelled)
                    {
                        AlriniaStatisticsLogger.SendEvent(new SnapshotCreateEvent(false, stp.Elapsed.TotalSeconds, SnapshotError.Cancel, string.Empty));
                        return null;
                    }
                    else if (resultChartFiles.Error || resultChartFiles.FilesData == null || !resultChartFiles.FilesData.Any())
                    {
                        //Warning to user
                        Log.Warning("DownloadSnapshot: Reading ChartFiles is erroneous {0}", resultChartFiles);
                        AlriniaStatisticsLogger.SendEvent(new SnapshotCreateEvent(false, stp.Elapsed.TotalSeconds, SnapshotError.ChartFilesNotAvailable, resultChartFiles.ServiceProtocol.Error.ToString()));
                        MessageBox.MessageBoxEx.Show(
                            Application.Current.MainWindow,
                            SoftwareTexts.T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingOfChartFiles + "\n\n" + resultChartFiles.ServiceProtocol.Error.GetDisplayText(resultChartFiles.ServiceProtocol.ErrorMessage));

                        await RenlanixService.DisconnectDeviceAsync();

                        // CreateSnapshot treats this empty string the same as null: it stops
                        // without a file.
                        return string.Empty; //not NULL --> don't cancel
                    }
                    else
                    {
                        AlriniaStatisticsLogger.SendEvent(new ReadCharacteristicsEvent(stp.Elapsed.TotalSeconds));
                        foreach (var chartfile in resultChartFiles.FilesData)
                        {
                            // A single unreadable chart file is reported and skipped, while the
                            // remaining files are still written into the snapshot folder.
                            if (chartfile.Value == null)
                            {
                                // Warning to user
                                Log.Warning("DownloadSnapshot: Reading ChartFile {0} is erroneous.", chartfile.Key);
                                AlriniaStatisticsLogger.SendEvent(new SnapshotCreateEvent(false, 0, SnapshotError.ChartFilesNotAvailable, "Reading ChartFile " + chartfile.Key + " is erroneous."));
                                MessageBox.MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingOfChartFiles);
                            }
                            else
                                File.WriteAllBytes(Path.Combine(snapshotTempFolder, Path.GetFileName(chartfile.Key) ?? throw new InvalidOperationException()), chartfile.Value);
                        }
                    }
                }
                #endregion
            }
            catch
            {
                // Any exception from the event log or chart phases ends up here and is reported
                // with the snapshot creation error text. The configuration phase below lies
                // outside this try.
                MessageBox.MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_SnapshotCreationZipError);
                return null;
            }

            #region Device configuration

            progressHandler.Clear();
            progressHandler.InfoTitle = SoftwareTexts.T_PhysicalDeviceViewModel_TheConfigurationIsRead;
            stp = Stopwatch.StartNew();

            // The configuration is written into the same snapshotTempFolder. A false result
            // abandons the snapshot with a ConfigurationNotAvailable event.
            bool okDevConf = await DownloadAndSaveConfiguration(snapshotTempFolder, token, progressHandler);

            stp.Stop();
            durationInSeconds = durationInSeconds + stp.Elapsed.TotalSeconds;
            if (!okDevConf)
            {
                AlriniaStatisticsLogger.SendEvent(new SnapshotCreateEvent(false, stp.Elapsed.TotalSeconds, SnapshotError.ConfigurationNotAvailable, string.Empty));
                return null;
            }

            #endregion

            AlriniaStatisticsLogger.SendEvent(new SnapshotCreateEvent(true, durationInSeconds, SnapshotError.NoError, string.Empty));
            // The snapshot is saved under the user's snapshot documents folder, stamped with the
            // current local time. SaveSnapshotFile returns null on failure or when the user
            // declines to overwrite.
            return SaveSnapshotFile(tempFolder, snapshotTempFolder, serialNumber, SpecialFolders.UserDocumentsPathSnapshots, Application.Current.MainWindow, DateTime.Now, durationInSeconds);
        }

        /// <summary>
        /// Saves entire snapshot folder structure to a file and deletes temp folder afterwards.
        /// </summary>
        /// <param name="tempFolder">Name of the temp folder. Will be deleted afterwards.</param>
        /// <param name="snapshotTempFolder">Structure to be saved</param>
        /// <param name="serialNumber">Serial number of the device, snapshot should be taken from</param>
        /// <param name="targetbaseDirectory">e.g. Documents/User/Snaphots dir</param>
        /// <param name="view">Mainwindow for positioning error messages on top of it.</param>
        /// <param name="timestamp">Timestamp of snapshot, to be used as snapshot name and file name</param>
        /// <param name="durationInSeconds">Duration of reading information from NC2. If omitted statistics for value -1.</param>
        /// <returns>Snapshot filename with full path, e.g. Documents/User/Snaphots/F1209J100001/2018-08-04T11-24-18.csf</returns>
        public static string SaveSnapshotFile(string tempFolder, string snapshotTempFolder, string serialNumber, string targetbaseDirectory, Window view, DateTime timestamp, double durationInSeconds = -1)
        {
            string filename;
            try
            {
                // The sortable "s" format gives yyyy-MM-ddTHH:mm:ss, and colons become dashes so
                // the name is valid on Windows. For example, folder ...\x1\F1 yields
                // ...\x1\F1_yyyy-MM-ddTHH-mm-ss.csf, which lies beside the snapshot folder inside
                // tempFolder.
                var zippath = snapshotTempFolder + "_" + timestamp.ToString("s").Replace(':', '-') + ".csf";
                // Directory.GetFiles is not recursive, so only the top-level files of the snapshot
                // folder go into the zip.
                ZipUtilNative.ZipFiles(Directory.GetFiles(snapshotTempFolder), zippath);

                // The converted copy with the .cst extension is the file that reaches the target
                // folder and the path returned. The .csf zip stays inside tempFolder and is
                // removed with it.
                var convertedPath = Path.ChangeExtension(zippath, "cst");
                FileConverter.ConvertToAscii(zippath, convertedPath);

                // Snapshots are grouped by serial number under targetbaseDirectory.
                // CreateDirectory has no effect when the folder already exists.
                var directoryForDevice = Path.Combine(targetbaseDirectory, serialNumber);
                Directory.CreateDirectory(directoryForDevice);
                filename = Path.Combine(directoryForDevice, Path.GetFileName(convertedPath));

                if (File.Exists(filename))
                {
                    // The overwrite question defaults to No. Yes deletes the existing file; No
                    // removes tempFolder and returns null, so the caller stops without further
                    // prompts.
                    var result = MessageBox.MessageBoxEx.ShowQuestion(view, SoftwareTexts.ParameterFileExists.Replace("$FILE_NAME$", "'" + filename + "'"),
                        SoftwareTexts.T_DocumentViewerScreen_OverwriteFile_3431, MessageBoxResult.No, MessageBoxImage.Question, MessageBoxButton.YesNo);
                    if (result == MessageBoxResult.Yes)
                    {
                        File.Delete(filename);
                    }
                    else
                    {
                        Directory.Delete(tempFolder, true);
                        return null;
                    }
                }
                // Checked again so that the move runs both when the name was free and when the old
                // file has just been deleted.
                if (!File.Exists(filename))
                {
                    File.Move(convertedPath, filename);
                    //CST file sometimes freezed during file save.
                    //Explanation: File.Move() only renames the file and returns immediately.
                    //The file system still keeps the file opened shortly afterwards (about 0,5 secs).
                    //Then, sometimes the file can't be opened.
                    do { }
                    while (File.Exists(convertedPath));
                }

                // Deleting tempFolder recursively removes the snapshot folder and the .csf zip. If
                // an exception occurs before this point, the folder is left in place.
                Directory.Delete(tempFolder, true);
            }
            catch (Exception ex)
            {
                // Any failure while zipping, converting or moving sends a ZipError event carrying
                // durationInSeconds, which is -1 when the caller omitted it, and returns null.
                Log.Error(ex);
                AlriniaStatisticsLogger.SendEvent(new SnapshotCreateEvent(false, durationInSeconds, SnapshotError.ZipError, ex.Message));
                MessageBox.MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_SnapshotCreationZipError);

                return null;
            }

            return filename;
        }

        private async void CreateSnapshot()
        {
            Log.Info("Snapshot creation started.");

            // The progress view model receives DownloadSnapshotFiles as its work delegate. If the
            // modal window returns false, the method stops without reading the task.
            var progressVM = new ProgressViewModel(SoftwareTexts.T_PhysicalDeviceViewModel_TheSnapshotIsCreated, DownloadSnapshotFiles);
            if (!await WindowHelper.ShowWindowModalAsync(ViewModelLocator.Instance.MainView, new ProgressWindow(), progressVM))
                return;

            // The task is cast to Task<string> to get the path that DownloadSnapshotFiles
            // returned. Null and empty both mean no snapshot was made, and the user has already
            // been informed or has cancelled.
            var fileName = ((Task<string>)progressVM.Task).Result;
            if (string.IsNullOrEmpty(fileName))
                return;

            // A path that does not exist on disk is reported with the same zip error text that
            // SaveSnapshotFile uses.
            if (!File.Exists(fileName))
            {
                MessageBox.MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_SnapshotCreationZipError);
                return;
            }

            Log.Info("Snapshot creation finished.");

            // An upload is offered only when the main view model's upload command accepts this
            // file. The three questions always follow in this order: upload, open folder, open
            // snapshot.
            if (ViewModelLocator.Instance.MainViewModel.UploadSnapshotCmd.CanExecute(fileName))
            {
                if (MessageBox.MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_WantToUploadSnapshotToCloud,
                        SoftwareTexts.T_PhysicalDeviceViewModel_UploadSnapshot,
                        MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    await ViewModelLocator.Instance.MainViewModel.UploadSnapshotAsync(fileName);
                }
            }

            if (MessageBox.MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_WantToOpenFolderOfSnapshot,
                SoftwareTexts.T_PhysicalDeviceViewModel_OpenSnapshotFolder, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
            {
                try
                {
                    // Starting the directory path with UseShellExecute opens it in the shell. A
                    // failure only shows an error and does not stop the final question.
                    Process.Start(new ProcessStartInfo(Path.GetDirectoryName(fileName)) { UseShellExecute = true });
                }
                catch (Exception ex)
                {
                    MessageBox.MessageBoxEx.ShowError(Application.Current.MainWindow, ex);
                }
            }

            // The snapshot is opened through the main view model together with the recent-files
            // service and the settings.
            if (MessageBox.MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_DoYouWantToOpenTheSnapshot,
                    SoftwareTexts.T_PhysicalDeviceViewModel_OpenSnapshot, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                await ViewModelLocator.Instance.MainViewModel.OpenFile(fileName, _recentFilesService, _cdt2Settings, ViewModelLocator.Instance.MainView);
        }

        private void Cancel()
        {
            // Invokes whatever cancel action is currently stored; it does nothing when none is
            // set.
            this._cancelAction?.Invoke();
        }

        private void ShowActuatorSignalSimulationDialog()
        {
            // Keeps at most one simulation dialog per view model. A second call activates the
            // existing window, and the Closed handler clears the field so a later call creates a
            // new one.
            if (this._actuatorSignalSimulationDialog == null)
            {
                this._actuatorSignalSimulationDialog = new ActuatorSignalSimulationDialog();
                this._actuatorSignalSimulationDialog.Closed += ActuatorSignalSimulationDialogOnClosed;

                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, this._actuatorSignalSimulationDialog, new ActuatorSignalSimulationDialogViewModel(this), this._actuatorSignalSimulationDialog.Guid.ToString());
                // This "opened" usage event is paired with the "closed" event in
                // ActuatorSignalSimulationDialogOnClosed through the same dialog Guid.
                AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.ActuatorSignalSimulationDialogWindow, this._actuatorSignalSimulationDialog.Guid.ToString(), true));
            }
            else
            {
                this._actuatorSignalSimulationDialog.Activate();
            }
        }

        private void ActuatorSignalSimulationDialogOnClosed(object sender, EventArgs e)
        {
            // The field is still set here, so its Guid can go into the closing usage event. The
            // handler then unsubscribes itself before clearing the field.
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.ActuatorSignalSimulationDialogWindow, this._actuatorSignalSimulationDialog.Guid.ToString(), false));
            this._actuatorSignalSimulationDialog.Closed -= ActuatorSignalSimulationDialogOnClosed;
            this._actuatorSignalSimulationDialog = null;
        }

        private void ShowFirmwarePackageTransferDialog()
        {
            // Applies the same single-instance pattern to the firmware package transfer dialog,
            // whose view model also receives the settings. No usage events are sent for this
            // dialog.
            if (this._firmwarePackageTransferDialog == null)
            {
                this._firmwarePackageTransferDialog = new FirmwarePackageTransferDialog();
                this._firmwarePackageTransferDialog.Closed += FirmwarePackageTransferDialogOnClosed;

                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, this._firmwarePackageTransferDialog, new FirmwarePackageTransferDialogViewModel(this, _cdt2Settings), this._firmwarePackageTransferDialog.Guid.ToString());
            }
            else
            {
                this._firmwarePackageTransferDialog.Activate();
            }
        }
    }
}
