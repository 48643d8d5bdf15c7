/*
 * Collects a diagnostic snapshot from one discovered device and tracks that device's state for the
 * UI. StartCollecting drives the run. It creates the global cancellation source, calls
 * ConnectAsync, which builds a fresh RenlanixService and runs InitAfterConnection, then downloads
 * event log, chart files and configuration through DownloadSnapshotFilesSilent, disconnects, and
 * finally releases the service in DisposeService. The mutable fields _service, _failed,
 * _inProgress and GlobalCancellationTokenSource are shared between that background run and
 * IOService_OnConnectionChanged, which turns an unexpected disconnect during the run into a
 * failure. Every journal write and every bound property change made from the background task goes
 * through the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.Core.Common.Logic.Base.InternetConnection;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Results;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using UserLevelType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Account.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Journal;
using Alrinia.FX.App.Common.CS2.Core.Service;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using ReactiveUI;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector
{
    public partial class SnapshotDevice : ReactiveObject
    {
        /// <summary>
        /// User model used only by the upload step, for the online login check and the cloud user;
        /// the permissions for a run come from the user passed to StartCollecting instead.
        /// </summary>
        private readonly UserViewModel _userViewModel;
        /// <summary>
        /// UI dispatcher; the collection work runs on a thread-pool task, so journal entries and
        /// bound properties are set through it.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        private readonly JournalItems _journalItems;

        /// <summary>
        /// True from just before connecting until the download block's finally;
        /// IOService_OnConnectionChanged reads it to decide whether a disconnect aborts the run.
        /// </summary>
        private bool _inProgress;
        /// <summary>
        /// Reset at the start of every StartCollecting and set by a failed connect, a missing
        /// snapshot file, an unexpected exception or a disconnect during the run; UpdateStatus also
        /// reads it to decide between Cancelled and the requested status.
        /// </summary>
        private bool _failed;
        /// <summary>
        /// Limits NumberOfFailedAttempts to one increment per StartCollecting run.
        /// </summary>
        private bool _attemptsIncreased;

        /// <summary>
        /// Service of the current connection, created anew in ConnectAsync and set back to null by
        /// DisposeService.
        /// </summary>
        private RenlanixService _service;

        private DeviceAuthorizationService _deviceAuthorizationService;
        private PermissionService _permissionService;
        /// <summary>
        /// Set by InitAfterConnection once the data definition is loaded; ConnectAsync requires it
        /// before disabling connection monitoring.
        /// </summary>
        private RenlanixDeviceInfoService? _renlanixDeviceInfoService;
        /// <summary>
        /// Filled by InitAfterConnection from the device's log-file check and decides whether
        /// DownloadSnapshotFilesSilent reads the event log.
        /// </summary>
        private bool _eventLogAvailable;
        /// <summary>
        /// Decides whether DownloadSnapshotFilesSilent reads the chart files; set together with
        /// _eventLogAvailable.
        /// </summary>
        private bool _chartFilesAvailable;

        /// <summary>
        /// Kept from StartCollecting so the upload step can read the selected group.
        /// </summary>
        private SnapshotCollectorViewModel? _snapshotCollectorViewModel;

        /// <summary>
        /// Passed as a callback to the cloud upload; UploadSnapshotAsync adds the handler that
        /// turns the result into an UploadStatus.
        /// </summary>
        public event EventHandler<CloudResultUploadSnapshot> SnapshotUploaded;

        /// <summary>
        /// A new device starts as Found with NothingToUpload and no failed attempts.
        /// </summary>
        public SnapshotDevice(Alrinia.Common.Service.Renlanix.IO.Device device, UserViewModel userViewModel, Dispatcher dispatcher, JournalItems journalItems)
        {
            _userViewModel = userViewModel;
            _dispatcher = dispatcher;
            _journalItems = journalItems;

            Device = device;
            Status = SnapshotCollectorStatus.Found;
            UploadStatus = UploadStatus.NothingToUpload;
            // Reset is allowed when a run has ended (Completed or Failed), or while Collecting
            // with OsConnected false; the Status and OsConnected setters call
            // InvalidateRequerySuggested so the button re-evaluates this.
            ResetDeviceCommand = new RelayCommand(ResetDevice, () => Status == SnapshotCollectorStatus.Completed ||
                                                                     (!OsConnected && Status == SnapshotCollectorStatus.Collecting) ||
                                                                     Status == SnapshotCollectorStatus.Failed);
        }

        public RelayCommand ResetDeviceCommand { get; }

        /// <summary>
        /// Puts the device back into Found and clears the attempt counter; the run flags are reset
        /// by the next StartCollecting anyway.
        /// </summary>
        private void ResetDevice()
        {
            Status = SnapshotCollectorStatus.Found;
            NumberOfFailedAttempts = 0;
        }

        /// <summary>
        /// Applies a status on the UI thread and blocks the caller until it is set, since Invoke is
        /// synchronous. A cancelled global source overrides the requested status with Cancelled
        /// unless the run failed. For example, when the user cancels, Retry becomes Cancelled. When
        /// a mid-download disconnect sets _failed and cancels the source, Retry is kept and the
        /// attempt counter grows.
        /// </summary>
        public void UpdateStatus(SnapshotCollectorStatus status, CancellationTokenSource globalCts,
            bool increaseFailedAttempt = false)
        {
            _dispatcher.Invoke(() =>
            {
                // _failed is checked so that a cancellation caused by a lost connection is still
                // reported as a failure and not as a user cancellation.
                if (globalCts.IsCancellationRequested && !_failed)
                {
                    Status = SnapshotCollectorStatus.Cancelled;
                    return;
                }

                //Number of attempts can only be increased once since some statuses are called after each other, like Retry - Failed
                if (increaseFailedAttempt && !_attemptsIncreased)
                {
                    _attemptsIncreased = true;
                    NumberOfFailedAttempts++;
                }

                Status = status;
            });
        }

        /// <summary>
        /// Runs one complete collection and returns true only when it neither failed nor was
        /// cancelled. Failures end with a journal error and status Retry, with the attempt counter
        /// raised once. A user cancellation ends with status Cancelled and progress 0. A successful
        /// run ends as Completed at 100 percent and may start an upload.
        /// </summary>
        public async Task<bool> StartCollecting(SnapshotCollectorViewModel snapshotCollectorViewModel, UserViewModel user, string storagePath)
        {
            // A new source for every run; the disconnect handler and UpdateStatus read this
            // property, so it must be set before connecting.
            GlobalCancellationTokenSource = new CancellationTokenSource();
            _snapshotCollectorViewModel = snapshotCollectorViewModel;

            _permissionService = user.PermissionService;

            _deviceAuthorizationService = new DeviceAuthorizationService(UserLevelType.Service);
            // The device user level is at least Service: a user level below Service is raised to
            // Service, and a higher level is used as it stands.
            _deviceAuthorizationService.UpdateDeviceUserLevels(
                _permissionService.UserInfoManager.UserLevelSubject.GetSubject(nameof(StartCollecting)).Value.Level < (byte)UserLevelType.Service
                    ? (byte)UserLevelType.Service
                    : _permissionService.UserInfoManager.UserLevelSubject.GetSubject(nameof(StartCollecting)).Value.Level);

            // Total of 100 so the phase weights used in DownloadSnapshotFilesSilent (75, 15, 5, 5)
            // add up to a full bar.
            var progressHandler = new ProgressHandler();
            progressHandler.SetTotalNumber(100);
            progressHandler.ProgressChanged += OnProgressHandlerOnProgressChanged;

            // Clears the outcome of any previous run on this device before the new one starts.
            _failed = false;
            _attemptsIncreased = false;

            // Tells the failure path below to show the snapshot-file error text instead of the
            // generic progress detail.
            var fileNotCreated = false;
            try
            {
                // Set before connecting, so a disconnect reported while connecting or downloading
                // also marks the run failed and cancels it.
                _inProgress = true;

                //Wait until the device is connected (or canceled)
                await Task.Run(
                    async () =>
                    {
                        //Ok -> all good
                        if (await ConnectAsync(GlobalCancellationTokenSource.Token))
                        {
                            // Cancellation between connect and the first status change skips the
                            // run; the outer catch absorbs the exception and DisposeService still
                            // runs.
                            GlobalCancellationTokenSource.Token.ThrowIfCancellationRequested();
                            //Establish Connection
                            UpdateStatus(SnapshotCollectorStatus.Connected, GlobalCancellationTokenSource);
                            await _dispatcher.BeginInvoke(() => { _journalItems.AddMessage((SoftwareTexts.T_SnapshotCollector_ConnectionEstablishedToAddress.Replace("$ADDRESS$", Device.Address)), Device.Address); });
                            try
                            {
                                GlobalCancellationTokenSource.Token.ThrowIfCancellationRequested();

                                UpdateStatus(SnapshotCollectorStatus.Collecting, GlobalCancellationTokenSource);

                                await _dispatcher.BeginInvoke(() => { _journalItems.AddMessage((SoftwareTexts.T_SnapshotCollector_SnapshotIsBeeingDownloadedFromAddress.Replace("$ADDRESS$", Device.Address)), Device.Address); });

                                // Measures the transfer rate in kilobytes per second; ToProperty
                                // exposes the first element of each measured tuple as DataRate and
                                // raises its change notification.
                                var measurement = _service.StartDataTransferRateInfo();
                                measurement.DataTransferUnit = DataTransferUnit.KBytes;
                                _dataRate = measurement.ReadWriteBytesPerSecond.Select(x => x.Item1)
                                    .ToProperty(this, nameof(DataRate));

                                //Download snapshot
                                var snapshotFileName = await DownloadSnapshotFilesSilent(
                                    _service,
                                    _renlanixDeviceInfoService,
                                    storagePath,
                                    SerialNumber,
                                    _eventLogAvailable,
                                    _chartFilesAvailable,
                                    GlobalCancellationTokenSource.Token,
                                    progressHandler);

                                // Stops the measurement and releases the property helper once the
                                // download returns, so DataRate stops updating.
                                _service.StopDataTransferRateInfo();
                                _dataRate.Dispose();

                                // DownloadSnapshotFilesSilent returns null on cancel or a move
                                // failure and an empty string on a read error. Both, and a path
                                // that no longer exists, count as "file not created", unless the
                                // run was cancelled.
                                if ((string.IsNullOrEmpty(snapshotFileName) || !File.Exists(snapshotFileName)) && !GlobalCancellationTokenSource.IsCancellationRequested)
                                {
                                    fileNotCreated = true;
                                    _failed = true;
                                }

                                // Success requires both no failure and no cancellation; a
                                // cancelled download returns null and lands in the cancelled
                                // branch further down instead.
                                if (!_failed && !GlobalCancellationTokenSource.IsCancellationRequested)
                                {
                                    // Journal entry, detail text, full progress and Completed are
                                    // applied in one dispatcher batch so the row never shows
                                    // Completed with a stale progress.
                                    await _dispatcher.BeginInvoke(() =>
                                    {
                                        _journalItems.AddMessage((SoftwareTexts.T_SnapshotCollector_SnapshotSuccessfullyDownloadedFromAddress.Replace("$ADDRESS$", Device.Address)), Device.Address);
                                        ProgressDetail = SoftwareTexts.T_SnapshotCollector_CompletedSuccessfully;
                                        Progress = 100;
                                        Status = SnapshotCollectorStatus.Completed;
                                    });

                                    //Upload snapshot to SnapshotLibrary
                                    if (snapshotCollectorViewModel.AutoUploadSnapshotsToAlriniaCloud)
                                        await UploadSnapshotAsync(snapshotFileName);
                                }
                            }
                            catch (Exception e) when (e is not OperationCanceledException || !GlobalCancellationTokenSource.IsCancellationRequested)
                            {
                                // The filter lets an OperationCanceledException pass only when the
                                // global token was cancelled; any other exception, or a
                                // cancellation from another token, marks the run failed and is
                                // swallowed here.
                                _failed = true;
                            }
                            finally
                            {
                                // Cleared before DisconnectAsync, so the Disconnected event that
                                // the disconnect raises is not taken as a lost connection that
                                // fails the run.
                                _inProgress = false;

                                // On cancellation this throws before DisconnectAsync is reached;
                                // the outer catch absorbs it and DisposeService in the outer
                                // finally still releases the service.
                                GlobalCancellationTokenSource.Token.ThrowIfCancellationRequested();
                                //Disconnect
                                await DisconnectAsync();
                            }
                        }
                        else
                        {
                            // ConnectAsync also returns false when cancelled, so a cancellation
                            // during the connect phase ends in the failure branch below with
                            // status Retry.
                            _failed = true;
                        }
                    },
                    GlobalCancellationTokenSource.Token);
            }
            catch (OperationCanceledException) when (GlobalCancellationTokenSource.IsCancellationRequested)
            {
            }
            catch (Exception)
            {
                // Reached for any exception the handler above does not absorb, including a
                // cancellation raised by a token other than the global one.
                _failed = true;
            }
            finally
            {
                // Detached in all cases so later progress events cannot touch this row, and the
                // service is disposed so the next run connects with a fresh one.
                progressHandler.ProgressChanged -= OnProgressHandlerOnProgressChanged;
                DisposeService();
            }

            if (_failed)
            {
                await _dispatcher.BeginInvoke(() =>
                {
                    _journalItems.AddError((SoftwareTexts.T_SnapshotCollector_ErrorDuringDownloadingSnapshotFromAddress.Replace("$ADDRESS$", Device.Address)), Device.Address);
                });
                // Only the missing-file case replaces the detail text; other failures keep the
                // last progress title.
                if (fileNotCreated)
                {
                    ProgressDetail = SoftwareTexts.T_SnapshotCollector_ErrorSnapshotFile;
                }
                // Because _failed is true, UpdateStatus keeps Retry even if the token was
                // cancelled by a lost connection, and the attempt counter rises by one.
                UpdateStatus(SnapshotCollectorStatus.Retry, GlobalCancellationTokenSource,
                    true);
                return false;
            }

            // Cancellation without failure: the user stopped the run, so it is journaled as
            // cancelled and progress is reset to 0.
            if (!_failed && GlobalCancellationTokenSource.IsCancellationRequested)
            {
                await _dispatcher.BeginInvoke(() =>
                {
                    _journalItems.AddError((SoftwareTexts.T_SnapshotCollector_DownloadingSnapshotCancelled.Replace("$ADDRESS$", Device.Address)), Device.Address);
                    ProgressDetail = SoftwareTexts.Cancelled;
                    Progress = 0;
                    Status = SnapshotCollectorStatus.Cancelled;
                });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Schedules the upload on the dispatcher and returns without waiting for it, so awaiting
        /// this method does not wait for the upload. The status goes to Offline or NotLoggedIn when
        /// the preconditions fail, otherwise to Uploading and then to one of the states set by the
        /// callback.
        /// </summary>
        private async Task UploadSnapshotAsync(string snapshotFileName)
        {
            _ = _dispatcher.BeginInvoke(new Action(async () =>
            {
                if (InternetConnectionObserver.Instance.IsOnline)
                {
                    if (_userViewModel.IsLoggedIn)
                    {
                        UploadStatus = UploadStatus.Uploading;

                        // An error whose result is SnapshotAlreadyExists counts as
                        // AlreadyUploaded; any other error is Failed, and no error is Uploaded.
                        SnapshotUploaded += (_, result) =>
                        {
                            if (result.HasError)
                            {
                                UploadStatus = result.Result == ECloudResult.SnapshotAlreadyExists
                                    ? UploadStatus.AlreadyUploaded
                                    : UploadStatus.Failed;
                            }
                            else
                            {
                                UploadStatus = UploadStatus.Uploaded;
                            }
                        };

                        // A null group id uploads without a group when none is selected in the
                        // collector.
                        string? groupId = null;
                        if (_snapshotCollectorViewModel!.SelectedGroup != null)
                            groupId = _snapshotCollectorViewModel!.SelectedGroup.Id;

                        // The current delegate of SnapshotUploaded, including the handler added
                        // above, is handed to the cloud service as the result callback.
                        await new Client.Modules.Cloud.Common.Logic.Coralink.CoralinkService(_userViewModel.CloudUser)
                            .UploadSnapshotsAsync(new List<string> { snapshotFileName }, SnapshotUploaded, groupId);
                    }
                    else
                    {
                        UploadStatus = UploadStatus.NotLoggedIn;
                    }
                }
                else
                {
                    UploadStatus = UploadStatus.Offline;
                }
            }));
        }

        /// <summary>
        /// Switches connection monitoring off only on devices that report support for it; on the
        /// others the connection keeps its monitoring.
        /// </summary>
        private async Task DisableConnectionMonitoring(RenlanixDeviceInfoService renlanixDeviceInfoService, RenlanixService renlanixService)
        {
            if (!renlanixDeviceInfoService.IsDisablingConnectionMonitoringSupported)
                return;

            await renlanixService.WriteConnectionMonitoringAsync(false);
        }

        /// <summary>
        /// Reads the snapshot into a unique temp folder, packs it and moves the packed file into
        /// storagePath. It returns the moved file's path, null on cancellation or when the storage
        /// folder or the move fails, and an empty string when a log read errors or returns no data.
        /// Progress is split as event log 0–75, chart files 75–90, and the two configuration reads
        /// 90–95 and 95–100.
        /// </summary>
        private static async Task<string?> DownloadSnapshotFilesSilent(
            RenlanixService renlanixService,
            RenlanixDeviceInfoService renlanixDeviceInfoService,
            string storagePath,
            string serialNumber,
            bool isEventLogAvailable,
            bool chartFilesAvailable,
            CancellationToken token,
            ProgressHandler progressHandler)
        {
            var downloadedFileName = serialNumber;

            // A random folder under the temp path keeps parallel runs apart; the snapshot folder
            // inside it is named after the serial number so the archive name starts with it.
            var tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var snapshotTempFolder = Path.Combine(tempFolder, downloadedFileName);

            Directory.CreateDirectory(snapshotTempFolder);

            var fileNameWithoutExt = serialNumber;

            var stopwatch = new Stopwatch();

            if (isEventLogAvailable)
            {
                //Reading Event log --------------------------------------------------
                progressHandler.InfoTitle = SoftwareTexts.T_PhysicalDeviceViewModel_TheEventLogIsRead;

                // The check comes before the read starts, so a cancellation here throws out of the
                // method instead of returning null.
                token.ThrowIfCancellationRequested();

                stopwatch.Start();
                var eventlogPgh = new ProgressHandler();
                // Maps the event log's own 0–100 progress onto 0–75 of the run; at 40 percent the
                // overall bar shows 30.
                eventlogPgh.ProgressChanged += (_, _) => progressHandler.SetCurrentNumber(eventlogPgh.Progress * (75.0 / 100.0));
                var response = await renlanixService.ReadEventLogFileAsync(token, eventlogPgh);
                eventlogPgh.Finish();

                progressHandler.InfoTitle = SoftwareTexts.T_SnapshotCollector_EventlogCompleted;

                if (response.IsCancelled)
                    return null;

                // An event log without bytes is treated like a read error and stops the snapshot.
                if (response.Error || response.Data == null || !response.Data.Any())
                    return string.Empty;

                // The event log is stored under the serial number with the .cdp extension inside
                // the snapshot folder.
                var fileNameEventlog = Path.Combine(snapshotTempFolder, $"{fileNameWithoutExt}.cdp");

                File.WriteAllBytes(fileNameEventlog, response.Data);
            }

            if (chartFilesAvailable)
            {
                //Reading Chart files ------------------------------------------------
                progressHandler.InfoTitle = SoftwareTexts.T_PhysicalDeviceViewModel_TheChartFilesAreRead;

                token.ThrowIfCancellationRequested();

                var chartFilesPgh = new ProgressHandler();
                // Maps the chart progress onto 75–90: 50 percent gives 75 + 7.5 = 82.5.
                chartFilesPgh.ProgressChanged += (_, _) => progressHandler.SetCurrentNumber(chartFilesPgh.Progress * (15.0 / 100.0) + (75));
                var chartResponse = await renlanixService.ReadChartFilesAsync(token, chartFilesPgh);
                chartFilesPgh.Finish();

                progressHandler.InfoTitle = SoftwareTexts.T_SnapshotCollector_ChartFilesCompleted;

                if (chartResponse.IsCancelled)
                    return null;

                if (chartResponse.Error || chartResponse.FilesData == null || !chartResponse.FilesData.Any())
                    return string.Empty;

                foreach (var chartFile in chartResponse.FilesData)
                {
                    // Entries without data are skipped instead of being written as empty files.
                    if (chartFile.Value == null)
                        continue;

                    // Only the file name part of the device path is kept, so every chart file
                    // lands flat in the snapshot folder; equal names overwrite each other.
                    var filePath = Path.Combine(snapshotTempFolder, Path.GetFileName(chartFile.Key) ?? throw new InvalidOperationException());
                    File.WriteAllBytes(filePath, chartFile.Value);
                }
            }

            //Reading Configuration --------------------------------------------
            token.ThrowIfCancellationRequested();
            // The two configuration reads return nothing used here; the values are taken from the
            // data object repository in the filter further down.
            progressHandler.InfoTitle = SoftwareTexts.T_PhysicalDeviceViewModel_TheConfigurationIsRead;
            var progressHandlerPrmData = new ProgressHandler();
            progressHandlerPrmData.ProgressChanged +=
                (_, _) => progressHandler.SetCurrentNumber(progressHandlerPrmData.Progress * (5.0 / 100.0) + (90.0));
            await renlanixService.ReadDataObjectsAsync(DataObjectType.Prm, token, progressHandlerPrmData);
            progressHandlerPrmData.Finish();

            var progressHandlerPzdData = new ProgressHandler();
            progressHandlerPzdData.ProgressChanged +=
                (_, _) => progressHandler.SetCurrentNumber(progressHandlerPzdData.Progress * (5.0 / 100.0) + (95.0));
            await renlanixService.ReadDataObjectsAsync(DataObjectType.Pzd, token, progressHandlerPzdData);
            progressHandlerPzdData.Finish();

            // Completes the overall handler once both configuration reads are done.
            progressHandler.Finish();

            stopwatch.Stop();

            progressHandler.InfoTitle = SoftwareTexts.T_SnapshotCollector_ConfigurationCompleted;

            token.ThrowIfCancellationRequested();

            // Data objects that serve as command parameters of menu commands are excluded from the
            // saved configuration.
            var commandParameters = renlanixService.DataDefinitionServiceRenlanix.MenuRepositoryRenlanix.MenuFlatList
                .Where(x => x is MenuItemCommandParameter).Cast<MenuItemCommandParameter>().ToList();
            var dataObjects = renlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetAllRenlanix()
                .ToList();
            // Keeps objects in Read state that are not command parameters; a monitorable object
            // also needs a non-empty value, so a monitorable object that read as an empty string
            // is dropped, while a non-monitorable one is kept.
            var relevantDataObjects = dataObjects.Where(x =>
                    //Dataobject is not a change command
                    commandParameters.All(y => y.DataObject.ID != x.ID) &&
                    //Dataobject has the right read state
                    x.ValueAbstract.ReadWriteState == ReadWriteState.Read &&
                    //When this dataobject can be monitored, it has been read and its value is not empty
                    (!x.CanMonitor || (x.CanMonitor && !string.IsNullOrEmpty(x.ValueAbstract.GetValueAsString()))))
                .ToList();

            // The configuration file is written into the same snapshot folder as the logs, so all
            // of them end up in the archive.
            DeviceConfigViewModel.SaveDataObjectsInFile(renlanixDeviceInfoService, snapshotTempFolder, relevantDataObjects);

            // The archive sits beside the snapshot folder in the temp folder, named after the
            // serial number plus the sortable "s" time format with colons replaced by hyphens,
            // since Windows file names forbid colons; 14:05:09 becomes 14-05-09.
            var archiveFileName = snapshotTempFolder + "_" + DateTime.Now.ToString("s").Replace(':', '-') + ".csf";
            // Only the top-level files of the snapshot folder are packed; the archive itself is
            // outside that folder and so not packed into itself.
            ZipUtilNative.ZipFiles(Directory.GetFiles(snapshotTempFolder), archiveFileName);

            // The converted copy gets the .cst extension and is the file handed to the caller; the
            // .csf archive stays in the temp folder.
            var convertedArchiveFileName = Path.ChangeExtension(archiveFileName, "cst");
            FileConverter.ConvertToAscii(archiveFileName, convertedArchiveFileName);

            //Move the loaded zip file to the destination folder
            try
            {
                // A storage folder that cannot be created makes the method return null, which the
                // caller counts as file not created.
                Directory.CreateDirectory(storagePath);
            }
            catch (Exception)
            {
                return null;
            }

            var fileNameToCopy = Path.Combine(storagePath, Path.GetFileName(convertedArchiveFileName));
            try
            {
                // File.Move throws when the target already exists, which the catch turns into
                // null; the timestamp in the name makes a clash likely only within the same
                // second.
                File.Move(convertedArchiveFileName, fileNameToCopy);

                while (File.Exists(convertedArchiveFileName))
                {
                }

                // Deleting the random temp folder recursively removes the snapshot folder and the
                // .csf archive as well.
                Directory.Delete(tempFolder, true);
            }
            catch (Exception)
            {
                return null;
            }

            return fileNameToCopy;
        }

        /// <summary>
        /// The title and progress are read inside the dispatcher callback, so the row shows the
        /// handler's values at the moment the callback runs, not at the moment of the event.
        /// </summary>
        private void OnProgressHandlerOnProgressChanged(object? sender, EventArgs args)
        {
            var pg = sender as ProgressHandler;
            _dispatcher.BeginInvoke(() =>
            {
                ProgressDetail = pg!.InfoTitle;
                Progress = pg.Progress;
            });
        }

        /// <summary>
        /// Creates a new service for this device on every call and attaches the two handlers that
        /// DisposeService later removes. It returns false on cancellation, on a connect error or
        /// when initialization fails, and true once connection monitoring has been handled.
        /// Warnings are journaled but do not stop the connect.
        /// </summary>
        public async Task<bool> ConnectAsync(CancellationToken ct)
        {
            _service = ServiceFactory.CreateRenlanix(Device.ConnectionType);
            // The service connects to the device set on its interface, found through its adapter.
            _service.Interface.SettingAdapter.Value = Device.Adapter;
            _service.Interface.SettingDevice.Value = Device;
            // Exposes the new service through the public Service property until DisposeService
            // clears it.
            Service = _service;
            _service.ConnectionChanged += IOService_OnConnectionChanged;
            _service.ServiceExceptionAnnounced += ServiceOnServiceExceptionAnnounced;

            AppResponseConnected result;
            try
            {
                // Runs the connect on the thread pool; any exception becomes an error response so
                // the checks below handle it like a refused connect.
                result = await Task.Run(async () =>
                    await _service.ConnectDeviceAsync(ct), ct);
            }
            catch (Exception)
            {
                result = new AppResponseConnected { Error = true };
            }

            // Cancellation is checked first, so even a successful connect reports false when the
            // run was cancelled meanwhile; the caller's finally disposes the service.
            if (ct.IsCancellationRequested)
            {
                return false;
            }

            // A connect that threw has no protocol; its exception was announced through
            // ServiceExceptionAnnounced already.
            if (result.Error)
            {
                if (result.ServiceProtocol != null)
                    AddRenlanixProtocolErrors(result.ServiceProtocol);
                return false;
            }

            if (result.Warning)
            {
                AddRenlanixProtocolErrors(result.ServiceProtocol);
            }

            // Serial number, data definition, device info and log availability are set up only for
            // a device that reported its ident (Modbus-addressed, an actuator) at connect. Without
            // them _renlanixDeviceInfoService stays null and the next call throws.
            if (_service.CurrentDeviceValues.AreValid)
            {
                // A serial number already known from discovery is kept; only an empty one is taken
                // from the connected device.
                if (string.IsNullOrEmpty(Device.SerialNo))
                    Device.SerialNo = _service.CurrentDeviceValues.SerialNumber;
                var snapshotCollectorError = await InitAfterConnection(ct);
                if (snapshotCollectorError != SnapshotCollectorError.NoError)
                {
                    // Any initialization failure disconnects before returning false, so the caller
                    // does not start the download on a half-initialized device.
                    await DisconnectAsync();
                    return false;
                }
            }

            await DisableConnectionMonitoring(_renlanixDeviceInfoService ?? throw new InvalidOperationException(), _service);
            return true;
        }

        /// <summary>
        /// Only exceptions that carry a protocol produce a journal entry; others are ignored here.
        /// </summary>
        private void ServiceOnServiceExceptionAnnounced(object? sender, ServiceEventArgs e)
        {
            if (e.Protocol == null)
                return;

            AddRenlanixProtocolErrors(e.Protocol);
        }

        /// <summary>
        /// Builds one journal line with the prefix "address - serial - name - ", leaving out the
        /// serial when empty and the name when empty or equal to the address. For address "COM3",
        /// serial "S1" and name "COM3" the prefix is "COM3 - S1 - ". The error and warning texts
        /// follow, plus the data object detail.
        /// </summary>
        private void AddRenlanixProtocolErrors(IServiceProtocol protocol)
        {
            var sb = new StringBuilder();
            sb.Append(Device.Address);
            sb.Append(" - ");
            if (!string.IsNullOrEmpty(SerialNumber))
            {
                sb.Append(SerialNumber);
                sb.Append(" - ");
            }

            if (!string.IsNullOrEmpty(Device.Name) && Device.Name != Device.Address)
            {
                sb.Append(Device.Name);
                sb.Append(" - ");
            }

            var dobjTxt = string.Empty;
            // Detail is added only when the protocol refers to a data object; the id is the
            // object's own ID, or "type-number" when only the type and number are known.
            if (protocol.DataObject != null || protocol.DataObjectId > 0)
            {
                var result = $"{protocol.ResponseResult} ({Alrinia.Common.Service.Renlanix.Services.Device.ServiceResultHelper.Msg(protocol.ResponseResult)})";
                // The status is shown as its raw value and, cast to ReadStatus, as the enum name.
                var status = $"{protocol.ResponseStatus} ({(Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ReadStatus?)protocol.ResponseStatus ?? 0})";
                var dobjId = protocol.DataObject?.ID ?? $"{protocol.DataObjectType}-{protocol.DataObjectId}";
                dobjTxt = $" - {dobjId} = {protocol.ResponseValue}, Result/Status = {result} / {status}";
            }

            // Invoke waits until the entries are written, so the journal order matches the order
            // of the calls.
            _dispatcher.Invoke(() =>
            {
                if (protocol.HasError)
                {
                    sb.Append(protocol.Error.GetDisplayText(protocol.ErrorMessage));
                    sb.Append(dobjTxt);
                    _journalItems.AddError(sb.ToString());
                }

                if (protocol.HasWarning)
                {
                    sb.Append(protocol.Warning.GetDisplayText(protocol.ErrorMessage));
                    sb.Append(dobjTxt);
                    _journalItems.AddWarning(sb.ToString());
                }
            });

            if (!string.IsNullOrEmpty(protocol.ErrorMessage))
            {
                sb.Append(" - ");
                sb.Append(protocol.ErrorMessage);
            }
        }

        /// <summary>
        /// Prepares the connected device in a fixed order: serial number, data definition, device
        /// info service, firmware check, Bluetooth chip, log availability. The first failing step
        /// returns ConnectionFailed and the rest are skipped.
        /// </summary>
        private async Task<SnapshotCollectorError> InitAfterConnection(CancellationToken cancellationToken)
        {
            SerialNumber = _service.CurrentDeviceValues.SerialNumber;

            // The data definition must be loaded before RenlanixDeviceInfoService.Create, which
            // builds on it.
            if (await LoadDataDefinition(_service, cancellationToken) == false)
                return SnapshotCollectorError.ConnectionFailed;

            // The device info service is shared with the authorization service, so both judge the
            // device by the same loaded definition.
            _renlanixDeviceInfoService = RenlanixDeviceInfoService.Create(_service.DataDefinitionServiceRenlanix);

            _deviceAuthorizationService.RenlanixDeviceInfoService = _renlanixDeviceInfoService;

            //If the firmware of the device is outdated -> Disconnect
            if (ApplicationInfo.IsReleaseVersion)
            {
                if (_renlanixDeviceInfoService.IsFirmwareVersionValid(out _) == false)
                {
                    await DisconnectAsync();
                    return SnapshotCollectorError.ConnectionFailed;
                }
            }

            //if this is a bluetooth device, check the bluetooth chip
            var bluetoothResult = await PhysicalDeviceViewModel.GetBluetoothChipName(_service, cancellationToken);
            // An invalid Bluetooth result fails the connection before the chip name is stored.
            if (bluetoothResult.retIsInvalid)
                return SnapshotCollectorError.ConnectionFailed;
            BluetoothChipName = bluetoothResult.retStr;

            var logFilesAvailability =
                await PhysicalDeviceViewModel.CheckActuatorLogFilesAvailability(_service, true);
            // These flags decide which logs DownloadSnapshotFilesSilent reads for this device.
            _eventLogAvailable = logFilesAvailability.EventLogAvailable;
            _chartFilesAvailable = logFilesAvailability.ChartFilesAvailable;

            return SnapshotCollectorError.NoError;
        }

        /// <summary>
        /// Loads the device's data definition into the service. It prefers the copy read from the
        /// device and falls back to the one bundled with the application, chosen by product type,
        /// firmware variant, generation and definition version. It returns false on cancellation or
        /// when both sources fail.
        /// </summary>
        private static async Task<bool> LoadDataDefinition(RenlanixService renlanixService, CancellationToken cancellationToken)
        {
            var (ddObtained, ddLocalPath)
                = await ReadAndSaveDataDefFromDevice(renlanixService, cancellationToken);

            if (cancellationToken.IsCancellationRequested)
            {
                return false;
            }

            // Use the stored dd-file (if available on device)
            if (ddObtained)
            {
                //Load the dataDefinition
                var loadResult = await renlanixService.DataDefinitionServiceRenlanix.LoadFromProtobufZipFile(ddLocalPath, commissioningMode: false);
                if (loadResult)
                {
                    return true;
                }
            }

            // Only the variant is needed from the firmware version; the version output is
            // discarded.
            EmbeddedVersion.GetVersionAndVariantFromFirmware(renlanixService.CurrentDeviceValues.FirmwareVersion, out _,
                out var variant);

            // Use the dd-file from the firmware directory of the application
            var resourceStreamProvider = new ResourceStreamProviderDataDefinition(
                renlanixService.DeviceProductType,
                variant, renlanixService.DeviceIdentType.GetGeneration());

            if (await renlanixService.DataDefinitionServiceRenlanix.LoadFromStreamProviderAsync(resourceStreamProvider,
                    renlanixService.CurrentDeviceValues.DataDefinitionVersion))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies the device's .prz data definition into a local cache folder per product type and
        /// returns its path. The file is named after the device's file CRC, so a checksum already
        /// cached is not read again. A CRC error or warning names it after the firmware version
        /// with invalid characters replaced by "_". It returns (false, null) when CRC reads are
        /// unsupported, the SETTINGS directory is empty or unreadable, no .prz file is listed, the
        /// read is cancelled or the read fails.
        /// </summary>
        private static async Task<(bool, string?)> ReadAndSaveDataDefFromDevice(RenlanixService renlanixService, CancellationToken cancellationToken)
        {
            if (!renlanixService.IsFileCrcReadSupported)
            {
                return (false, null);
            }

            var sw = new Stopwatch();
            sw.Start();
            try
            {
                var dirSettings = await renlanixService.ReadDirectoryInfoAsync("SETTINGS", false);

                if (dirSettings.Error || dirSettings.DirectoryInfo.DirectoryObjects.Count == 0)
                {
                    return (false, null);
                }

                // Ensure that dd-file does exist on device
                if (dirSettings.DirectoryInfo.DirectoryObjects.FirstOrDefault(x =>
                        x.Type == DirectoryObjectInfoType.File && x.Name.ToLower()
                            .EndsWith(".prz".ToLower())) is null)
                {
                    return (false, null);
                }

                var localPath =
                    Path.Combine(SpecialFolders.AppDocumentsPathDataDefs,
                        renlanixService.DeviceProductType.GetFolderName());

                var crc = await renlanixService.ReadFileCrcAsync(FirmwarePaths.DatadefPrzFilePath);
                var localFileName = crc.Error || crc.Warning
                    ? renlanixService.CurrentDeviceValues.FirmwareVersion.Trim().ReplaceInvalidChars("_")
                    : crc.Checksum.ToString();

                var sFileName = $"{localFileName}.prz";
                var localFileNameAbs = Path.Combine(localPath, sFileName);

                // An existing cached file is reused without reading from the device.
                if (!File.Exists(localFileNameAbs))
                {
                    var response = await renlanixService.ReadFileAsync(FirmwarePaths.DatadefPrzFilePath, cancellationToken);
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return (false, null);
                    }

                    if (response.Error)
                    {
                        return (false, null);
                    }

                    // The cache folder is created only right before the first write into it.
                    Directory.CreateDirectory(localPath);
                    File.WriteAllBytes(localFileNameAbs, response.Data);
                }
                return (true, localFileNameAbs);
            }
            finally
            {
                sw.Stop();
            }
        }

        /// <summary>
        /// Disconnects the current service and journals the outcome; a failing disconnect is
        /// journaled as an error and not rethrown. IsConnected is cleared whenever a service
        /// existed. The service itself is not disposed here; that is left to DisposeService.
        /// </summary>
        public async Task DisconnectAsync()
        {
            if (_service is null)
                return;

            await _dispatcher.BeginInvoke(() => { _journalItems.AddMessage((SoftwareTexts.T_SnapshotCollector_DisconnectingAddress.Replace("$ADDRESS$", Device.Address)), Device.Address); });

            try
            {
                await _service.DisconnectDeviceAsync();
                await _dispatcher.BeginInvoke(() => { _journalItems.AddMessage((SoftwareTexts.T_SnapshotCollector_AddressDisconnected.Replace("$ADDRESS$", Device.Address)), Device.Address); });
            }
            catch (Exception exception)
            {
                _ = exception;
                await _dispatcher.BeginInvoke(() => { _journalItems.AddError((SoftwareTexts.T_SnapshotCollector_ErrorDuringDisconnectingAddress.Replace("$ADDRESS$", Device.Address)), Device.Address); });
            }

            IsConnected = false;
        }

        /// <summary>
        /// Releases the service of the last connection: its handlers are detached and it is
        /// disposed, so the next ConnectAsync starts with a new one.
        /// </summary>
        private void DisposeService()
        {
            if (_service is null)
                return;

            _service.ConnectionChanged -= IOService_OnConnectionChanged;
            _service.ServiceExceptionAnnounced -= ServiceOnServiceExceptionAnnounced;
            _service.Dispose();
            _service = null;
            Service = null;
        }

        /// <summary>
        /// Mirrors the connection state in IsConnected. A disconnect while _inProgress is set marks
        /// the run failed and cancels the global source, so the download stops and the run ends
        /// with Retry instead of Cancelled.
        /// </summary>
        private void IOService_OnConnectionChanged(object? sender, ServiceStateEventArgs e)
        {
            IsConnected = e.NewState == ServiceState.Connected;

            if (e.NewState == ServiceState.Disconnected)
            {
                if (_inProgress)
                {
                    _failed = true;
                    GlobalCancellationTokenSource.Cancel(true);
                }
            }
        }

        /// <summary>
        /// The current connection's service, or null before the first connect and after
        /// DisposeService.
        /// </summary>
        public IIoService Service { get; set; }

        /// <summary>
        /// Replaced at the start of every StartCollecting and null before the first run; public, so
        /// the run can be cancelled from outside.
        /// </summary>
        public CancellationTokenSource GlobalCancellationTokenSource { get; private set; }

        /// <summary>
        /// True for Connected, Collecting and Cancelling, the states during which a run holds the
        /// device.
        /// </summary>
        public bool CollectingInProgress =>
            Status is SnapshotCollectorStatus.Connected or SnapshotCollectorStatus.Collecting
                or SnapshotCollectorStatus.Cancelling;

        private SnapshotCollectorStatus _status;

        /// <summary>
        /// Raises change notification only on a real change and makes WPF re-evaluate
        /// ResetDeviceCommand, whose CanExecute depends on Status.
        /// </summary>
        public SnapshotCollectorStatus Status
        {
            get => _status;
            set
            {
                if (value == _status) return;
                _status = value;
                this.RaisePropertyChanged();
                //When the status changes manually, call requery so the button changes status
                CommandManager.InvalidateRequerySuggested();
            }
        }

        private bool _isConnected;

        public bool IsConnected
        {
            get => _isConnected;
            set
            {
                if (value == _isConnected) return;
                _isConnected = value;
                this.RaisePropertyChanged();
            }
        }

        private Alrinia.Common.Service.Renlanix.IO.Device _device;

        public Alrinia.Common.Service.Renlanix.IO.Device Device
        {
            get => _device;
            set
            {
                if (ReferenceEquals(value, _device)) return;
                _device = value;
                this.RaisePropertyChanged();
            }
        }

        private bool _isSelected;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (value == _isSelected) return;
                _isSelected = value;
                this.RaisePropertyChanged();
            }
        }

        private double _progress;

        public double Progress
        {
            get => _progress;
            set
            {
                // Changes smaller than double.Epsilon are ignored, which in practice means only an
                // identical value is skipped.
                if (Math.Abs(value - _progress) < double.Epsilon) return;
                _progress = value;
                this.RaisePropertyChanged();
            }
        }

        private string _progressDetail = null!;

        public string ProgressDetail
        {
            get => _progressDetail;
            set
            {
                if (value == _progressDetail) return;
                _progressDetail = value;
                this.RaisePropertyChanged();
            }
        }

        private ushort _numberOfFailedAttempts;

        /// <summary>
        /// Raised at most once per run through UpdateStatus and cleared by ResetDevice.
        /// </summary>
        public ushort NumberOfFailedAttempts
        {
            get => _numberOfFailedAttempts;
            set
            {
                if (value == _numberOfFailedAttempts) return;
                _numberOfFailedAttempts = value;
                this.RaisePropertyChanged();
            }
        }

        private string? _serialNumber;

        public string? SerialNumber
        {
            get => _serialNumber;
            set
            {
                if (value == _serialNumber) return;
                _serialNumber = value;
                this.RaisePropertyChanged();
            }
        }

        private bool _osConnected;

        /// <summary>
        /// The setter also makes WPF re-evaluate ResetDeviceCommand, which uses this flag for the
        /// Collecting case.
        /// </summary>
        public bool OsConnected
        {
            get => _osConnected;
            set
            {
                if (value == _osConnected) return;
                _osConnected = value;
                this.RaisePropertyChanged();
                CommandManager.InvalidateRequerySuggested();
            }
        }

        private UploadStatus _uploadStatus;

        public UploadStatus UploadStatus
        {
            get => _uploadStatus;
            set
            {
                if (value == _uploadStatus) return;
                _uploadStatus = value;
                this.RaisePropertyChanged();
            }
        }

        private string? _bluetoothChipName;

        public string? BluetoothChipName
        {
            get => _bluetoothChipName;
            set
            {
                if (value == _bluetoothChipName) return;
                _bluetoothChipName = value;
                this.RaisePropertyChanged();
            }
        }

        private DateTime? _lastSnapshotTimestamp;

        public DateTime? LastSnapshotTimestamp
        {
            get => _lastSnapshotTimestamp;
            set
            {
                if (value == _lastSnapshotTimestamp) return;
                _lastSnapshotTimestamp = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Created for each download in StartCollecting and disposed right after it; null until the
        /// first download.
        /// </summary>
        private ObservableAsPropertyHelper<double> _dataRate;

        /// <summary>
        /// Null until the first download has started, then the latest transfer rate in kilobytes
        /// per second.
        /// </summary>
        public double? DataRate => _dataRate?.Value;
    }
}
