/*
 * Finds Bluetooth devices, downloads snapshots from the selected ones in parallel, and records
 * each success in a tab-separated log inside the storage folder. Discovery events from the IO
 * service add SnapshotDevice entries to Devices. A worker loop then starts downloads about once
 * per second, one device per pass, while the OS-level connection count stays under
 * MaxParallelCollecting, and moves devices between the Queued, Connecting, Retry and Failed
 * statuses. UpdateConnectedDevices acts as the shared heartbeat: it asks the UWP interface which
 * addresses the OS holds, updates OsConnected and ConnectedDevices on the dispatcher, and demotes
 * dropped downloads to Retry. Closing the view stops collection, then stops discovery, then
 * disposes the service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Cloud.Provider.Models;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Account.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Journal;
using Alrinia.FX.App.CDT2.Ui.SnapshotCollector.GroupSelection;
using Alrinia.FX.App.Common.CS2.Core;
using Alrinia.FX.App.Common.CS2.Core.Service;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector
{
    /// <summary>
    /// Relies on View, IsBusy, Set and RaisePropertyChanged from its base class for dialogs, busy
    /// state and change notification.
    /// </summary>
    public class SnapshotCollectorViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Name of the log file kept inside StoragePath; it is read once at construction and
        /// appended to after each successful download.
        /// </summary>
        private const string SnapshotCollectorLogFileName = "SnapshotCollector.log";
        /// <summary>
        /// Set by the first DisposeAsync call, so later closing requests return at once.
        /// </summary>
        private bool _isDisposing;
        private readonly UserViewModel _userViewModel;
        public RelayCommand StartDiscoveryCommand { get; }
        public RelayCommand StopDiscoveryCommand { get; }

        public RelayCommand StartCollectingCommand { get; }
        public RelayCommand StopCollectionCommand { get; }
        public RelayCommand SelectAllCommand { get; }
        public RelayCommand DeselectAllCommand { get; }
        public RelayCommand SelectStoragePathCommand { get; }
        public RelayCommand OpenStoragePathCommand { get; }
        public RelayCommand ShowGroupSelectionDialogCommand { get; }
        public RelayCommand OpenGroupInAlriniaCloudCommand { get; }
        public RelayCommand DeleteSelectedGroupCommand { get; }
        public RelayCommand ShowDevicesInAlriniaCloudCommand { get; }
        public JournalViewModel JournalViewModel { get; }
        public SnapshotCollectorLogFile SnapshotCollectorLogFile { get; private set; }
        /// <summary>
        /// Guards appends to the log file, because downloads for several devices finish on separate
        /// pool threads.
        /// </summary>
        private readonly object _logFileLockObject = new object();

        /// <summary>
        /// Cancellation source for the current collection run; each StartCollecting replaces it and
        /// StopCollectionAsync cancels it.
        /// </summary>
        private CancellationTokenSource _downloadCts;
        /// <summary>
        /// Captured on the thread that constructs the view model and used to marshal collection and
        /// status changes from worker threads.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        private readonly BluetoothInterfaceUwp _uwpInterface;
        /// <summary>
        /// MAC of the local adapter, fetched when discovery starts and copied into each
        /// ConnectedDevice as PrimaryAddress; null until then.
        /// </summary>
        private string _btAdapterMac;
        /// <summary>
        /// DisposeAsync sets this to null, which lets later dispose calls see that there is nothing
        /// left to release.
        /// </summary>
        private IIoService _service;

        private const string DefaultPlantName = "My Plant";
        private bool _autoStoragePath;
        private string _storagePath;
        private string _manualStoragePath;
        private bool _autoSelectNewFoundDevices;

        public SnapshotCollectorViewModel()
        {
            _dispatcher = Dispatcher.CurrentDispatcher;

            _userViewModel = ViewModelLocator.Instance.UserViewModel;

            _service = ServiceFactory.Create(ServiceType.Bluetooth, ConnectionType.Bluetooth, null, null);
            _uwpInterface = _service.Interface as BluetoothInterfaceUwp;
            // Only the UWP Bluetooth interface can list OS-connected devices and report the
            // adapter MAC, so any other interface type makes construction throw.
            if (_uwpInterface == null)
            {
                throw new InvalidOperationException("Interface is not of type BluetoothInterfaceUwp");
            }
            _service.DiscoveringDevice += ServiceOnDiscoveringDevice;
            _service.Interface.SettingDiscoveryTimeout.Value = 5000;

            Devices = new ObservableCollection<SnapshotDevice>();
            // CanExecute rules: discovery and collection start/stop toggle on IsSearching and
            // IsCollecting, choosing a path needs an idle, manual-mode state, group commands need
            // a selected group, and the dialog needs auto upload on.
            StartDiscoveryCommand = new RelayCommand(StartDiscovery, () => !IsSearching);
            StopDiscoveryCommand = new RelayCommand(StopDiscovery, () => IsSearching);
            StopCollectionCommand = new RelayCommand(StopCollection, () => IsCollecting);
            StartCollectingCommand = new RelayCommand(StartCollecting, () => !IsCollecting);
            SelectAllCommand = new RelayCommand(SelectAll);
            DeselectAllCommand = new RelayCommand(DeselectAll);
            SelectStoragePathCommand = new RelayCommand(SelectStoragePath, () => !IsCollecting && !AutoStoragePath);
            OpenStoragePathCommand = new RelayCommand(OpenStoragePath);
            ShowGroupSelectionDialogCommand = new RelayCommand(ShowGroupSelectionDialog, () => AutoUploadSnapshotsToAlriniaCloud);
            OpenGroupInAlriniaCloudCommand = new RelayCommand(OpenGroupInAlriniaCloud, () => SelectedGroup != null);
            DeleteSelectedGroupCommand = new RelayCommand(DeleteSelectedGroup, () => SelectedGroup != null);
            ShowDevicesInAlriniaCloudCommand = new RelayCommand(ShowDevicesInAlriniaCloud);

            ConnectedDevices = new ObservableCollection<ConnectedDevice>();
            JournalViewModel = new JournalViewModel();

            // Order matters: the AutoStoragePath and PlantName setters both rebuild StoragePath,
            // which with these defaults becomes the documents snapshot folder joined with "My
            // Plant". LoadSnapshotCollectorLog runs last because it reads from that path.
            ManualStoragePath = SpecialFolders.UserDocumentsPathSnapshots;
            AutoStoragePath = true;
            PlantName = DefaultPlantName;
            MaxParallelCollecting = 6;
            MaxCollectionAttempts = 3;
            InterruptDiscoveryDuringSnapshotDownload = true;
            AutoSelectNewFoundDevices = true;

            LoadSnapshotCollectorLog();
        }

        private void ShowDevicesInAlriniaCloud()
        {
            try
            {
                // Opens the cloud device list in the default browser; a launch failure is shown in
                // an error box.
                Process.Start(new ProcessStartInfo("https://cloud.example/devices") { UseShellExecute = true });
            }
            catch (Exception e)
            {
                MessageBoxEx.ShowError(View, e);
            }
        }

        private void DeleteSelectedGroup()
        {
            // Only clears the local selection, which also disables the two commands that need a
            // group.
            SelectedGroup = null;
        }

        private void OpenGroupInAlriniaCloud()
        {
            // The question defaults to No, and any answer other than Yes returns without opening
            // the browser.
            if (MessageBoxEx.ShowQuestion(View, SoftwareTexts.T_QuestionOpenAlriniaCloudDeviceGroupInBrowser, SoftwareTexts.T_ShowGroup, MessageBoxResult.No, MessageBoxImage.Question, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }
            try
            {
                var id = SelectedGroup.Id;
                // The group id is appended as a query value to the cloud device page.
                Process.Start(new ProcessStartInfo("https://cloud.example/devices?groupId=" + id) { UseShellExecute = true });
            }
            catch (Exception e)
            {
                MessageBoxEx.ShowError(View, e);
            }
        }

        private void ShowGroupSelectionDialog()
        {
            var groupSelectionViewModel = new GroupSelectionDialogViewModel(_userViewModel);

            // ShowWindowModal returns true only when the dialog is confirmed; the hint appears
            // before the chosen group is stored.
            if (WindowHelper.ShowWindowModal(View, new GroupSelectionDialog(), groupSelectionViewModel))
            {
                MessageBoxEx.ShowInfo(View, SoftwareTexts.T_SnapshotCollector_HintExistingDevices);
                SelectedGroup = groupSelectionViewModel.SelectedItem.Group;
            }
        }

        private void OpenStoragePath()
        {
            // A missing folder is offered for creation first; declining returns without opening
            // anything.
            if (!Directory.Exists(StoragePath))
            {
                // The $PATH$ placeholder in the localized text is replaced by the path wrapped in
                // single quotes.
                string text = SoftwareTexts.T_SnapshotCollector_FolderDoesNotExistCreateNow.Replace("$PATH$", "'" + StoragePath + "'");
                MessageBoxResult messageBoxResult = MessageBoxEx.ShowQuestion(View, text, SoftwareTexts.T_SnapshotCollector_FolderDoesNotExistTitle, MessageBoxResult.No, MessageBoxImage.Question, MessageBoxButton.YesNo);
                if (messageBoxResult != MessageBoxResult.Yes)
                {
                    return;
                }
                try
                {
                    Directory.CreateDirectory(StoragePath);
                }
                catch (Exception e)
                {
                    MessageBoxEx.ShowError(View, e);
                }
            }
            try
            {
                // With shell execute, a folder path opens in the system file browser.
                Process.Start(new ProcessStartInfo(StoragePath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(View, ex);
            }
        }

        /// <summary>
        /// Rebuilds the in-memory log from the file under StoragePath; a missing file leaves the
        /// log empty.
        /// </summary>
        private void LoadSnapshotCollectorLog()
        {
            SnapshotCollectorLogFile = new SnapshotCollectorLogFile();
            string path = Path.Combine(StoragePath, SnapshotCollectorLogFileName);
            if (File.Exists(path))
            {
                try
                {
                    IEnumerable<string> lines = File.ReadLines(path);
                    foreach (string line in lines)
                    {
                        // Each line holds address, serial number and timestamp, separated by tabs.
                        // Lines with any other field count are skipped.
                        string[] array = line.Split('\t');
                        if (array.Length == 3)
                        {
                            string bluetoothAddress = array[0];
                            string serialNumber = array[1];
                            // Parsed with the invariant culture to match how
                            // UpdateSnapshotCollectorLog writes it. An unparsable timestamp ends
                            // the read at that line, keeps the entries already added, and shows
                            // the error.
                            var timestamp = DateTime.Parse(array[2], CultureInfo.InvariantCulture);
                            SnapshotCollectorLogFile.SnapshotCollectorLogs.Add(new SnapshotCollectorLog
                            {
                                BluetoothAddress = bluetoothAddress,
                                SerialNumber = serialNumber,
                                Timestamp = timestamp
                            });
                        }
                    }
                }
                catch (Exception e)
                {
                    MessageBoxEx.ShowError(View, e);
                }
            }
        }

        /// <summary>
        /// Appends one line in the format LoadSnapshotCollectorLog reads; the in-memory log is not
        /// updated.
        /// </summary>
        private void UpdateSnapshotCollectorLog(string bluetoothAddress, string serialNumber, DateTime timeStamp)
        {
            string path = Path.Combine(StoragePath, SnapshotCollectorLogFileName);
            string textToAppend = bluetoothAddress + "\t" + serialNumber + "\t" + timeStamp.ToString(CultureInfo.InvariantCulture);
            lock (_logFileLockObject)
            {
                try
                {
                    // Any write error is swallowed; the device's LastSnapshotTimestamp, set by the
                    // caller, stays as it is.
                    File.AppendAllText(path, textToAppend + Environment.NewLine);
                }
                catch (Exception)
                {
                }
            }
        }

        private void SelectStoragePath()
        {
            // The folder browser starts at the current manual path if it still exists, otherwise
            // at the default snapshot folder.
            string folderPath = Directory.Exists(ManualStoragePath) ? ManualStoragePath : SpecialFolders.UserDocumentsPathSnapshots;
            if (!FolderBrowserEx.ShowDialog(ref folderPath, SoftwareTexts.T_SnapshotCollector_SelectBasePath))
            {
                return;
            }
            ManualStoragePath = folderPath;
            // StoragePath is rebuilt so the plant subfolder is appended to the newly chosen base.
            UpdateStoragePath();
        }


        private void DeselectAll()
        {
            foreach (var device in Devices)
            {
                device.IsSelected = false;
            }
        }

        private void SelectAll()
        {
            foreach (var device in Devices)
            {
                device.IsSelected = true;
            }
        }


        /// <summary>
        /// Switching modes rebuilds StoragePath; ManualStoragePath is untouched, so switching back
        /// to manual restores it.
        /// </summary>
        public bool AutoStoragePath
        {
            get
            {
                return _autoStoragePath;
            }
            set
            {
                Set("AutoStoragePath", ref _autoStoragePath, value);
                UpdateStoragePath();
            }
        }

        /// <summary>
        /// StoragePath is always a base folder plus the plant name. The base is the documents
        /// snapshot folder in auto mode and ManualStoragePath otherwise. For example, base D:\Data
        /// with an empty plant name gives D:\Data\My Plant.
        /// </summary>
        private void UpdateStoragePath()
        {
            string plantName = PlantName;
            if (string.IsNullOrEmpty(plantName))
            {
                plantName = DefaultPlantName;
            }

            string text = Path.Combine(AutoStoragePath ? SpecialFolders.UserDocumentsPathSnapshots : ManualStoragePath, plantName);
            StoragePath = text;
        }

        /// <summary>
        /// Set only through UpdateStoragePath here; downloads write into this folder and the log
        /// file lives in it.
        /// </summary>
        public string StoragePath
        {
            get
            {
                return _storagePath;
            }
            set
            {
                Set("StoragePath", ref _storagePath, value);
            }
        }

        public string ManualStoragePath
        {
            get
            {
                return _manualStoragePath;
            }
            set
            {
                Set("ManualStoragePath", ref _manualStoragePath, value);
            }
        }

        /// <summary>
        /// When true, newly discovered devices start selected. The worker also keeps running while
        /// nothing is queued instead of stopping collection.
        /// </summary>
        public bool AutoSelectNewFoundDevices
        {
            get
            {
                return _autoSelectNewFoundDevices;
            }
            set
            {
                Set("AutoSelectNewFoundDevices", ref _autoSelectNewFoundDevices, value);
            }
        }



        private string _plantName;

        /// <summary>
        /// Each change rebuilds StoragePath, so the next download and log append go to the new
        /// plant folder.
        /// </summary>
        public string PlantName
        {
            get
            {
                return _plantName;
            }
            set
            {
                Set("PlantName", ref _plantName, value);
                UpdateStoragePath();
            }
        }


        private bool _autoUploadSnapshotsToAlriniaCloud;

        /// <summary>
        /// Enables the group selection dialog command.
        /// </summary>
        public bool AutoUploadSnapshotsToAlriniaCloud
        {
            get
            {
                return _autoUploadSnapshotsToAlriniaCloud;
            }
            set
            {
                Set("AutoUploadSnapshotsToAlriniaCloud", ref _autoUploadSnapshotsToAlriniaCloud, value);
            }
        }

        private int _maxParallelCollecting;

        /// <summary>
        /// Upper bound on OS-level Bluetooth connections. It counts every address the OS reports,
        /// not only devices started here. The worker starts another download only while the count
        /// is below this value.
        /// </summary>
        public int MaxParallelCollecting
        {
            get
            {
                return _maxParallelCollecting;
            }
            set
            {
                Set("MaxParallelCollecting", ref _maxParallelCollecting, value);
            }
        }

        private int _maxCollectionAttempts;

        /// <summary>
        /// Devices with this many failed attempts are no longer queued and are marked Failed.
        /// Raising the value lets Failed devices return to Retry.
        /// </summary>
        public int MaxCollectionAttempts
        {
            get
            {
                return _maxCollectionAttempts;
            }
            set
            {
                Set("MaxCollectionAttempts", ref _maxCollectionAttempts, value);
            }
        }

        private int _currentConnectedCount;

        /// <summary>
        /// Last known OS connection count, written on the dispatcher by UpdateConnectedDevices.
        /// </summary>
        public int CurrentConnectedCount
        {
            get
            {
                return _currentConnectedCount;
            }
            private set
            {
                Set("CurrentConnectedCount", ref _currentConnectedCount, value);
            }
        }


        private CloudGroup _selectedGroup;

        public CloudGroup SelectedGroup
        {
            get
            {
                return _selectedGroup;
            }
            set
            {
                // Compared by reference, so assigning the same group raises no change
                // notification.
                if (value == _selectedGroup)
                {
                    return;
                }
                _selectedGroup = value;
                RaisePropertyChanged("SelectedGroup");
            }
        }

        public ObservableCollection<ConnectedDevice> ConnectedDevices { get; }

        private async void StartCollecting()
        {
            // Refreshes connection state first so that OsConnected is current for the check below.
            await UpdateConnectedDevices();
            // The worker never queues OS-held devices, and they would take up connection slots, so
            // the whole start is refused.
            if (Devices.Where((x) => x.IsSelected).Any((x) => x.OsConnected))
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_SnapshotCollector_NotAllowedToSelectAlreadyConnectedDevices);
                return;
            }
            {
                List<SnapshotDevice> list = (from x in Devices where x.IsSelected select x).ToList();
                foreach (SnapshotDevice item in list)
                {
                    // Every selected device restarts as Queued with no failures, including ones
                    // that completed or failed in an earlier run.
                    item.Status = SnapshotCollectorStatus.Queued;
                    item.NumberOfFailedAttempts = 0;
                }
            }

            _downloadCts = new CancellationTokenSource();
            IsCollecting = true;

            // The worker gets its own reference, so a later StartCollecting that replaces
            // _downloadCts does not change the source this loop checks.
            var downloadCts = _downloadCts;
            Task.Run(() => CollectingWorker(downloadCts), downloadCts.Token);
        }

        protected override async Task<bool> OnViewClosing()
        {
            await DisposeAsync();
            return true;
        }

        /// <summary>
        /// Runs on a pool thread, passing about once per second until its token is cancelled.
        /// </summary>
        private async Task CollectingWorker(CancellationTokenSource downloadCts)
        {
            // Progress is reset on a copy of Devices; this loop works on copies throughout because
            // discovery can add devices while it runs.
            foreach (var selectedDevice in Devices.ToList().Where(x => x.IsSelected))
            {
                selectedDevice.ProgressDetail = string.Empty;
                selectedDevice.Progress = 0;
            }
            while (!downloadCts.IsCancellationRequested)
            {
                // Devices whose download is still running are excluded from status changes and
                // from queuing.
                var notRunningDevices = Devices.ToList().Where(x => x.IsSelected && !x.CollectingInProgress).ToList();

                UpdateFailedOrRetryState(notRunningDevices, downloadCts);

                int devicesConnectedCount = await UpdateConnectedDevices();
                // A download starts only if the count is known (not -1), below the limit, and no
                // device is mid-connect. With a limit of 6 and 4 connected, one more is started;
                // at 6, none.
                if (devicesConnectedCount > -1 && devicesConnectedCount < MaxParallelCollecting && Devices.ToList().All((SnapshotDevice x) => x.Status != SnapshotCollectorStatus.Connecting))
                {
                    // Ordering by failed attempts puts a Queued device with 0 failures ahead of a
                    // Retry device with 2. Devices at MaxCollectionAttempts or already held by the
                    // OS are left out.
                    var queuedDevices = (from x in notRunningDevices
                                              where (x.Status == SnapshotCollectorStatus.Queued || x.Status == SnapshotCollectorStatus.Retry)
                                              && x.NumberOfFailedAttempts < MaxCollectionAttempts
                                              && !x.OsConnected
                                              orderby x.NumberOfFailedAttempts
                                              select x).ToList();

                    // With interruption enabled, discovery stops as soon as work is queued or a
                    // connected device is connecting or collecting.
                    if (IsSearching && InterruptDiscoveryDuringSnapshotDownload)
                    {
                        if (
                            queuedDevices.Any()
                            ||
                            Devices.ToList().Any((x) => x.OsConnected && (x.Status == SnapshotCollectorStatus.Connecting || x.Status == SnapshotCollectorStatus.Collecting))
                            )
                        {
                            await StopDiscoveryAsync();
                        }
                    }
                    if (queuedDevices.Any())
                    {
                        // One device starts per pass, so new connections are attempted about a
                        // second apart.
                        SnapshotDevice device = queuedDevices.First();
                        // Marking the device Connecting before its task starts blocks further
                        // starts in later passes until it leaves that status.
                        device.UpdateStatus(SnapshotCollectorStatus.Connecting, downloadCts, increaseFailedAttempt: false);
                        try
                        {
                            if (!downloadCts.IsCancellationRequested)
                            {
                                // The download is not awaited, so polling continues while it runs.
                                // On success, the time is stored on the device and appended to the
                                // log.
                                Task.Run(async delegate
                                {
                                    if (await device.StartCollecting(this, _userViewModel, StoragePath))
                                    {
                                        DateTime now = DateTime.Now;
                                        device.LastSnapshotTimestamp = now;
                                        UpdateSnapshotCollectorLog(device.Device.Address, device.SerialNumber, now);
                                    }
                                });
                            }
                        }
                        catch (Exception)
                        {
                            // A failure to start moves the device to Retry and counts one failed
                            // attempt.
                            device.UpdateStatus(SnapshotCollectorStatus.Retry, downloadCts, increaseFailedAttempt: true);
                        }
                    }
                    else
                    {
                        // With nothing queued and no download active, discovery resumes so newly
                        // appearing devices can be found.
                        if (!IsSearching && InterruptDiscoveryDuringSnapshotDownload && !queuedDevices.Any())
                        {
                            if (!Devices.ToList().Any((x) => x.OsConnected && (x.Status == SnapshotCollectorStatus.Connecting || x.Status == SnapshotCollectorStatus.Collecting)))
                            {
                                StartDiscoveryAsync();
                            }
                        }
                        // With auto-selection off, found devices are not selected automatically,
                        // so collection stops once nothing is queued or active.
                        if (!AutoSelectNewFoundDevices && !queuedDevices.Any())
                        {
                            if (!Devices.ToList().Any((x) => x.OsConnected && (x.Status == SnapshotCollectorStatus.Connecting || x.Status == SnapshotCollectorStatus.Collecting)))
                            {
                                // This cancels downloadCts, which ends this loop after the current
                                // pass.
                                StopCollectionAsync();
                            }
                        }
                    }
                }
                if (!downloadCts.IsCancellationRequested)
                {
                    // The pause is skipped after cancellation so the loop exits promptly.
                    await Task.Delay(1000);
                }
            }
        }

        /// <summary>
        /// Returns the number of addresses the OS reports as connected, or -1 if the query failed.
        /// </summary>
        private async Task<int> UpdateConnectedDevices()
        {
            List<string> connectedBtAddresses = new List<string>();
            try
            {
                var addresses = await _uwpInterface.GetConnectedDevices();
                connectedBtAddresses = addresses;
            }
            catch (Exception e)
            {
                // Callers run this off the UI thread (worker, polling loop), so the error box is
                // shown on the dispatcher thread.
                await _dispatcher.BeginInvoke(new Action(() =>
                {
                    MessageBoxEx.ShowError(View, e);
                }));
                // A failed query leaves the count unknown and the device states as they were.
                return -1;
            }
            int uwpDevicesConnectedCount = -1;
            var connectedDevices = new List<ConnectedDevice>();

            foreach (string address in connectedBtAddresses.OrderBy((x) => x))
            {
                // Turns a 12-character address into colon-separated pairs: for example,
                // AABBCCDDEEFF becomes AA:BB:CC:DD:EE:FF, the form compared with Device.Address.
                string formatedAddress = string.Join(":", Enumerable.Range(0, 6).Select(i => address.Substring(i * 2, 2)));
                // SingleOrDefault needs each address at most once in Devices;
                // ServiceOnDiscoveringDevice keeps this by updating known addresses instead of
                // adding them.
                var device = Devices.ToList().SingleOrDefault((x) => x.Device.Address == formatedAddress);
                if (device != null)
                {
                    // Only sets the flag; devices the OS no longer lists are cleared in the
                    // dispatcher step below.
                    device.OsConnected = true;
                }
                // Addresses with no matching device are still listed, with Found set to false.
                connectedDevices.Add(new ConnectedDevice
                {
                    PrimaryAddress = _btAdapterMac,
                    SecondaryAddress = formatedAddress,
                    Found = device != null
                });
            }

            // Awaiting the dispatcher call ensures the count is assigned before it is returned.
            await _dispatcher.BeginInvoke(new Action(() =>
            {
                ConnectedDevices.Clear();
                foreach (ConnectedDevice connectedDevice in connectedDevices)
                {
                    ConnectedDevices.Add(connectedDevice);
                }

                foreach (SnapshotDevice device in Devices.ToList())
                {
                    // A Collecting device missing from the OS list has lost its connection; it
                    // goes to Retry with one more failed attempt.
                    if (ConnectedDevices.SingleOrDefault(x => x.SecondaryAddress == device.Device.Address) == null)
                    {
                        if (device.Status == SnapshotCollectorStatus.Collecting)
                        {
                            device.UpdateStatus(SnapshotCollectorStatus.Retry, _downloadCts, increaseFailedAttempt: true);
                        }
                        device.OsConnected = false;
                    }
                }
                uwpDevicesConnectedCount = connectedBtAddresses.Count;
                CurrentConnectedCount = uwpDevicesConnectedCount;
            }));
            return uwpDevicesConnectedCount;
        }

        /// <summary>
        /// Reconciles the statuses of idle devices with the current MaxCollectionAttempts. With a
        /// limit of 3, a Retry device at 3 failures becomes Failed; if the limit is raised to 5, it
        /// returns to Retry. Neither step changes the counter.
        /// </summary>
        private void UpdateFailedOrRetryState(List<SnapshotDevice> notRunningDevices, CancellationTokenSource cts)
        {
            foreach (SnapshotDevice failedDevice in (from x in notRunningDevices
                                              where x.NumberOfFailedAttempts >= MaxCollectionAttempts && x.Status == SnapshotCollectorStatus.Retry
                                              select x).ToList())
            {
                failedDevice.UpdateStatus(SnapshotCollectorStatus.Failed, cts, increaseFailedAttempt: false);
            }
            foreach (SnapshotDevice retryDevice in (from x in notRunningDevices
                                              where x.NumberOfFailedAttempts < MaxCollectionAttempts && x.Status == SnapshotCollectorStatus.Failed
                                              select x).ToList())
            {
                retryDevice.UpdateStatus(SnapshotCollectorStatus.Retry, cts, increaseFailedAttempt: false);
            }
        }

        private async void StopCollection()
        {
            await StopCollectionAsync();
        }

        /// <summary>
        /// Cancels the worker and the token of every selected, unfinished device, then waits for
        /// the OS to release the devices.
        /// </summary>
        private async Task StopCollectionAsync()
        {
            IsBusy = true;
            _downloadCts?.Cancel();
            {
                List<SnapshotDevice> list = (from x in Devices.ToList()
                                             where x.IsSelected && x.Status != SnapshotCollectorStatus.Completed
                                             select x).ToList();
                foreach (SnapshotDevice item in list)
                {
                    item?.GlobalCancellationTokenSource?.Cancel();
                }
            }
            int cleanUpCounter = 0;
            // Polls at most 5 times, the first right away and then one second apart, so it gives
            // up after about four seconds even if devices stay connected.
            while ((from x in Devices.ToList() where x.IsSelected && x.OsConnected select x).Any() && cleanUpCounter < 5)
            {
                if (cleanUpCounter > 0)
                {
                    await Task.Delay(1000);
                }
                await UpdateConnectedDevices();
                cleanUpCounter++;
            }
            IsCollecting = false;
            IsBusy = false;
        }

        /// <summary>
        /// Steps run in order: stop collection, unsubscribe so no new devices arrive, stop
        /// discovery, then dispose the service.
        /// </summary>
        private async Task DisposeAsync()
        {
            if (_isDisposing)
            {
                return;
            }

            _isDisposing = true;
            if (_service == null)
            {
                return;
            }
            IsBusy = true;
            if (IsCollecting)
            {
                await StopCollectionAsync();
            }
            _service.DiscoveringDevice -= ServiceOnDiscoveringDevice;
            if (IsSearching)
            {
                await StopDiscoveryAsync();
            }
            _service.Dispose();
            _service = null;
            IsSearching = false;
            IsBusy = false;
        }

        private async void StopDiscovery()
        {
            await StopDiscoveryAsync();
        }

        /// <summary>
        /// Flags and the journal are updated on the dispatcher because this is called from the
        /// worker thread as well as from the UI.
        /// </summary>
        private async Task StopDiscoveryAsync()
        {
            await _dispatcher.BeginInvoke(new Action(() =>
            {
                IsBusy = true;
            }));
            await _service.CancelDiscoverDevicesAsync();
            await _dispatcher.BeginInvoke(new Action(() =>
            {
                JournalViewModel.Items.AddMessage(SoftwareTexts.T_SnapshotCollector_DiscoveryStopped);
                IsSearching = false;
                IsBusy = false;
            }));
        }

        private void StartDiscovery()
        {
            StartDiscoveryAsync();
        }

        private async Task StartDiscoveryAsync()
        {
            await _dispatcher.BeginInvoke(new Action(() =>
            {
                IsBusy = true;
            }));

            // No adapters, or a single adapter without an address, is treated as having no usable
            // Bluetooth hardware.
            var adapters = new List<Adapter>(_service.Adapters);
            if (!adapters.Any() || (adapters.Count == 1 && adapters.First().Address == null))
            {
                await _dispatcher.BeginInvoke(new Action(() =>
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.T_DeviceDiscovery_BluetoothNotFoundTitle);
                    IsBusy = false;
                }));

                return;
            }
            // The adapter MAC is read before discovery starts so that ConnectedDevices entries
            // carry it.
            _btAdapterMac = await _uwpInterface.GetBtAdapterMac();
            _service.CurrentAdapter = adapters.First();
            await _dispatcher.BeginInvoke(new Action(() =>
            {
                IsBusy = false;
                IsSearching = true;
                JournalViewModel.Items.AddMessage(SoftwareTexts.T_SnapshotCollector_DiscoveryStarted);
            }));
            // Keeps connection states current while searching. Each query starts as soon as the
            // previous one ends, and the loop stops when IsSearching turns false.
            Task.Run(async () =>
            {
                while (IsSearching)
                {
                    await UpdateConnectedDevices();
                }
            });
            try
            {
                // Awaited until discovery ends or is cancelled; on an error, the searching and
                // busy flags are reset on the dispatcher.
                await _service.DiscoverDevicesAsync(null);
            }
            catch (Exception ex)
            {
                await _dispatcher.BeginInvoke(new Action(() =>
                {
                    MessageBoxEx.ShowError(View, ex);
                    IsSearching = false;
                    IsBusy = false;
                }));
            }
        }

        /// <summary>
        /// Called by the service for each discovered device; events without an adapter or address
        /// are ignored.
        /// </summary>
        private void ServiceOnDiscoveringDevice(object sender, DiscoveringDeviceEventArgs e)
        {
            if (e.Device?.Adapter == null)
            {
                return;
            }

            if (e.Device.Address == null)
            {
                return;
            }

            // A known address only refreshes its Device object, keeping its selection, status and
            // progress.
            var device = Devices.SingleOrDefault((x) => x.Device.Address == e.Device.Address);
            if (device != null)
            {
                device.Device = e.Device;
                return;
            }

            // The last matching entry is the newest, since the file is only ever appended to.
            var log = SnapshotCollectorLogFile.SnapshotCollectorLogs.LastOrDefault(x => x.BluetoothAddress == e.Device.Address);

            device = new SnapshotDevice(e.Device, _userViewModel, _dispatcher, JournalViewModel.Items)
            {
                IsSelected = AutoSelectNewFoundDevices
            };
            if (log != null)
            {
                device.LastSnapshotTimestamp = log.Timestamp;
            }
            Devices.Add(device);
            // A new device the OS already holds is deselected after a connection check, since
            // StartCollecting refuses selected OS-connected devices.
            Task.Run(async () =>
            {
                await UpdateConnectedDevices();
                if (device.OsConnected)
                {
                    device.IsSelected = false;
                }
            });
        }


        private bool _isSearching;

        public bool IsSearching
        {
            get
            {
                return _isSearching;
            }
            set
            {
                Set("IsSearching", ref _isSearching, value);
            }
        }

        private bool _isCollecting;

        public bool IsCollecting
        {
            get
            {
                return _isCollecting;
            }
            set
            {
                Set("IsCollecting", ref _isCollecting, value);
            }
        }

        private bool _interruptDiscoveryDuringSnapshotDownload;

        public bool InterruptDiscoveryDuringSnapshotDownload
        {
            get
            {
                return _interruptDiscoveryDuringSnapshotDownload;
            }
            set
            {
                Set("InterruptDiscoveryDuringSnapshotDownload", ref _interruptDiscoveryDuringSnapshotDownload, value);
            }
        }

        /// <summary>
        /// All discovered devices; ServiceOnDiscoveringDevice adds to this collection and nothing
        /// here removes from it.
        /// </summary>
        public ObservableCollection<SnapshotDevice> Devices { get; }
    }

}
