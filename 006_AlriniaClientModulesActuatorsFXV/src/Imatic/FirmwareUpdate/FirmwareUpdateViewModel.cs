/*
 * Runs a two-page firmware update wizard for one connected actuator. The constructor loads saved
 * file lists from a key-value config file and waits for the actuator stream to emit. It then reads
 * the hardware information, which fills ConnectedHardware and binds each board's file lists,
 * stored under keys such as "BL_…" and "FW_…". Start checks the ticked selections, builds an
 * ordered list of firmware sets and passes each set to the actuator's update manager on a worker
 * task. The journal and progress bar follow the update, and the connection is re-initialized and
 * the hardware read again afterwards. A single CancellationTokenSource field is shared by hardware
 * reading, the update loop and both cancel paths, and is replaced before each new run.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using DataObject = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject;
using System.Windows.Input;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ActuatorInfo;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.Journal;
using Microsoft.Win32;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using MessageBoxResult = System.Windows.MessageBoxResult;
using RxVoid = ReactiveUI.Primitives.RxVoid;

#endregion Usings

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Window view model holding the wizard state: per-board file lists, button visibility,
    /// progress text, journal and the hardware detected on the actuator.
    /// </summary>
    public class FirmwareUpdateViewModel : BaseWindowViewModel
    {
        #region Fields

        /// <summary>
        /// Seconds that ActuatorObs may stay silent while a hardware-info subscription is alive;
        /// after that the read is cancelled and the busy overlay is cleared.
        /// </summary>
        const long UpdateHwInfoTimeout = 30; //seconds
        /// <summary>
        /// Combined with the roaming config folder in the constructor to give the path of the
        /// key-value file that holds the settings.
        /// </summary>
        private const string CgfFileName = "FirmwareUpdate.conf";

        /// <summary>
        /// Source of the actuator, its ActuatorObs stream and its FirmwareUpdateManager; the
        /// constructor rejects null.
        /// </summary>
        private readonly ActuatorViewModel _actuatorViewModel;
        /// <summary>
        /// Current hardware-info subscription. The finally block of UpdateHardwareInformation
        /// disposes it, so one completed read ends it. StartCommand assigns a new one after each
        /// update run.
        /// </summary>
        private IDisposable _updateHwInfoDisposable;
        /// <summary>
        /// Config file accessor. The key "Settings" holds the whole settings object as
        /// Base64-encoded XML, and each "&lt;list key&gt;.SelectedItem" key holds that list's
        /// selection in the same encoding.
        /// </summary>
        private readonly KeyValueFileProvider _cfg;
        /// <summary>
        /// Filled by PrepareFirmwareSets in this order: base bootloader, display bootloader, base
        /// firmware, display firmware, interface firmware, encoder firmware. StartCommand flashes
        /// the sets in that order.
        /// </summary>
        private readonly List<FirmwareSet> _firmwareSets = new List<FirmwareSet>();
        /// <summary>
        /// Backing field of Settings; holds FileListDict (file lists by key) and the Update…Checked
        /// flags that decide which sets are built.
        /// </summary>
        private FirmwareUpdateSettings _settings;
        private GridLength _splitterWidth;
        private List<DataObject> _infoItems;
        private List<ConnectedHardware> _connectedHardware;
        private JournalViewModel _journalVm;
        /// <summary>
        /// Command backing fields, created on first access of the matching ICommand property and
        /// reused afterwards.
        /// </summary>
        private ReactiveCommand<RxVoid, RxVoid> _closeCmd;
        private ReactiveCommand<RxVoid, RxVoid> _startCmd;
        private ReactiveCommand<RxVoid, RxVoid> _backCmd;
        private ReactiveCommand<RxVoid, RxVoid> _cancelCmd;
        private ReactiveCommand<FirmwareDestination, RxVoid> _browseFirmwareFileCmd;
        private ReactiveCommand<string, RxVoid> _firmwareFileNameDeleteCmd;
        /// <summary>
        /// Shared cancellation source. Its token is passed to Task.Run and
        /// GetConnectedHardwareAsync in the hardware read and to each Update call. CancelCommand
        /// and CancelUpdateHwInfo cancel it, so a new one must be created before work that must not
        /// start out cancelled.
        /// </summary>
        private CancellationTokenSource _cts;
        /// <summary>
        /// Holds the progress subscriptions of the current update run; StartCommand recreates it
        /// and the cancel path disposes it.
        /// </summary>
        private CompositeDisposable _disp;
        /// <summary>
        /// Bound file lists for each board. UpdateHardwareInformation assigns them from
        /// GetFileList, so each one is the same instance as the matching entry in
        /// Settings.FileListDict, and a selection made in the view ends up in the saved settings.
        /// </summary>
        [Reactive] public SelectableListBase<string> BaseBlFiles { get; set; } = new SelectableListBase<string>();
        [Reactive] public SelectableListBase<string> BaseFwFiles { get; set; } = new SelectableListBase<string>();
        [Reactive] public SelectableListBase<string> DisplayBlFiles { get; set; } = new SelectableListBase<string>();
        [Reactive] public SelectableListBase<string> DisplayFwFiles { get; set; } = new SelectableListBase<string>();
        [Reactive] public SelectableListBase<string> InterfaceBlFiles { get; set; } = new SelectableListBase<string>();
        [Reactive] public SelectableListBase<string> InterfaceFwFiles { get; set; } = new SelectableListBase<string>();
        [Reactive] public SelectableListBase<string> EncoderBlFiles { get; set; } = new SelectableListBase<string>();
        [Reactive] public SelectableListBase<string> EncoderFwFiles { get; set; } = new SelectableListBase<string>();
        /// <summary>
        /// Current wizard page: page 01 is file selection, page 02 shows progress and journal.
        /// </summary>
        [Reactive] public UIElement ContentWizardPage { get; set; }
        /// <summary>
        /// Shown only when an interface plate is detected, and forced off again for an IMC11
        /// baseboard.
        /// </summary>
        [Reactive] public bool OptionInterfaceDownloadVisible { get; set; } = false;
        [Reactive] public string InterfaceGroupHeader { get; set; } = @"Interface board";
        [Reactive] public bool OptionEncoderDownloadVisible { get; set; } = false;
        [Reactive] public string EncoderGroupHeader { get; set; } = @"Encoder board";
        /// <summary>
        /// The three wizard buttons: Start on page 01, Cancel while flashing, Back after a run has
        /// ended.
        /// </summary>
        [Reactive] public bool StartButtonVisible { get; set; }
        [Reactive] public bool CancelButtonVisible { get; set; }
        [Reactive] public bool BackButtonVisible { get; set; }
        /// <summary>
        /// Percent value 0 to 100, computed as the reported progress fraction times 100.
        /// </summary>
        [Reactive] public double ProgressbarValue { get; set; }
        [Localizable(false)]
        [Reactive] public string ProgressbarText { get; set; }
        /// <summary>
        /// Item counter text, such as item 2 of 3, while flashing.
        /// </summary>
        [Reactive] public string CurrentOperation1 { get; set; }
        /// <summary>
        /// Target text: device type, firmware type and file path of the set being flashed.
        /// </summary>
        [Reactive] public string CurrentOperation2 { get; set; }
        /// <summary>
        /// Last write time and size in bytes of the file being flashed.
        /// </summary>
        [Reactive] public string CurrentOperation3 { get; set; }
        [Reactive] public bool BaseBoardDetected { get; set; }
        [Reactive] public string BaseBoardGroupHeader { get; set; } = @"Baseboard";
        [Reactive] public bool DisplayBoardDetected { get; set; }
        [Reactive] public string DisplayBoardGroupHeader { get; set; } = @"Displayboard";
        /// <summary>
        /// Honoured only when ApplicationInfo.IsDebugDevOrTestVersion is true; otherwise real
        /// downloads are made.
        /// </summary>
        [Reactive] public bool SimulateDownloadChecked { get; set; }
        #endregion Fields

        #region Properties

        /// <summary>
        /// Besides Settings itself, the setter raises change notifications for both file commands
        /// so that bindings that depend on the settings read them again.
        /// </summary>
        public FirmwareUpdateSettings Settings
        {
            get => _settings;
            set
            {
                // Assigning the same object again raises no notifications.
                if (Equals(_settings, value))
                    return;
                _settings = value;
                this.RaisePropertyChanged(nameof(BrowseFirmwareFileCmd));
                this.RaisePropertyChanged(nameof(FirmwareFileNameDeleteCmd));
                this.RaisePropertyChanged(nameof(Settings));
            }
        }

        public GridLength SplitterWidth
        {
            get => _splitterWidth;
            set
            {
                if (_splitterWidth == value)
                    return;
                _splitterWidth = value;
                this.RaisePropertyChanged(nameof(SplitterWidth));
            }
        }

        /// <summary>
        /// Info items built from the actuator; the setter is private because only
        /// UpdateHardwareInformation assigns them, from a worker thread.
        /// </summary>
        public List<DataObject> InfoItems
        {
            get => _infoItems;
            private set
            {
                if (Equals(_infoItems, value))
                    return;
                _infoItems = value;
                this.RaisePropertyChanged(nameof(InfoItems));
            }
        }

        /// <summary>
        /// Null until the first hardware read completes; PrepareFirmwareSets refuses to start while
        /// it is null, and BrowseFirmwareFile searches it for the board matching the chosen
        /// destination.
        /// </summary>
        public List<ConnectedHardware> ConnectedHardware
        {
            get => _connectedHardware;
            private set
            {
                if (Equals(_connectedHardware, value))
                    return;
                _connectedHardware = value;
                this.RaisePropertyChanged(nameof(BrowseFirmwareFileCmd));
                this.RaisePropertyChanged(nameof(ConnectedHardware));
            }
        }
        /// <summary>
        /// Fixed at false; nothing in this class changes it.
        /// </summary>
        public bool OptionInterfaceBlVisible
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Target of all journal output. StartCommand replaces it with a fresh instance at each
        /// start, so earlier entries are not kept. Most calls use ?. because this class sets it
        /// only in StartCommand.
        /// </summary>
        public JournalViewModel JournalVm
        {
            get => _journalVm;
            set
            {
                if (Equals(_journalVm, value))
                    return;
                _journalVm = value;
                this.RaisePropertyChanged(nameof(JournalVm));
            }
        }
        #endregion  Properties

        #region Commands

        /// <summary>
        /// The task-based commands let ReactiveUI await closing and the whole update run.
        /// </summary>
        public ICommand CloseCmd => _closeCmd ?? (_closeCmd = ReactiveCommand.CreateFromTask(CloseCommand));
        public ICommand StartCmd => _startCmd ?? (_startCmd = ReactiveCommand.CreateFromTask(StartCommand));
        public ICommand BackCmd => _backCmd ?? (_backCmd = ReactiveCommand.Create(BackCommand));
        public ICommand CancelCmd => _cancelCmd ?? (_cancelCmd = ReactiveCommand.Create(CancelCommand));

        /// <summary>
        /// The parameter names the board and memory (bootloader or flash) whose file the user wants
        /// to pick.
        /// </summary>
        public ICommand BrowseFirmwareFileCmd =>
           _browseFirmwareFileCmd ?? (_browseFirmwareFileCmd = ReactiveCommand.Create<FirmwareDestination>(BrowseFirmwareFile));

        /// <summary>
        /// The parameter is the exact path string to remove from every file list.
        /// </summary>
        public ICommand FirmwareFileNameDeleteCmd =>
           _firmwareFileNameDeleteCmd ?? (_firmwareFileNameDeleteCmd = ReactiveCommand.Create<string>(FirmwareFileNameDeleteCommand));

        #endregion
        #region Constructor

        /// <summary>
        /// Order matters: settings must be loaded before the hardware read, because the read calls
        /// GetFileList, which uses Settings.FileListDict.
        /// </summary>
        public FirmwareUpdateViewModel(ActuatorViewModel actuatorViewModel)
        {
            // Throws at once for a null argument.
            _actuatorViewModel = actuatorViewModel ?? throw new ArgumentNullException(nameof(actuatorViewModel));

            // The file name is combined with the roaming config folder.
            _cfg = new KeyValueFileProvider(Path.Combine(SpecialFolders.RoamingConfigsPath, CgfFileName));
            OptionInterfaceDownloadVisible = false;
            OptionEncoderDownloadVisible = false;
            StartButtonVisible = true;
            CancelButtonVisible = false;
            BackButtonVisible = false;
            LoadSettings();
            Observable.Switch(_actuatorViewModel.ActuatorObs.Select(x => x.ActuatorMetadata)).Subscribe(x => { var displayName = x.DisplayName; }).DisposeWith(CompositeDisposable);
            ContentWizardPage = new FirmwareUpdateWizard01Control();
            // Created before the hardware read is subscribed, since UpdateHardwareInformation
            // reads _cts.Token.
            _cts = new CancellationTokenSource();

            //update hw information
            _updateHwInfoDisposable = _actuatorViewModel.ActuatorObs
                .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                .Do(x => UpdateHardwareInformation())
                .Timeout(TimeSpan.FromSeconds(UpdateHwInfoTimeout))
                .Catch((Exception e) =>
                {
                    // The Catch sits after the Do, so the null from Observable.Return never
                    // reaches UpdateHardwareInformation. A timeout also cancels the read and
                    // clears the busy state. Any other error only writes a journal line.
                    if (e is TimeoutException)
                        CancelUpdateHwInfo();
                    // Marshalled through the dispatcher because the journal feeds a bound list.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() => { JournalVm?.AddError($"Updating hardware information failed!"); }));
                    // Replaces the failed sequence with a single null so the subscription ends
                    // without rethrowing.
                    return Observable.Return((IActuator)null);
                }).Subscribe().DisposeWith(CompositeDisposable);

            //register for log events
            var actuatorFirmwareUpdate = (_actuatorViewModel.Actuator as ImaticActuator)?.FirmwareUpdateManager
                ?? throw new NullReferenceException(nameof(ImaticActuator.FirmwareUpdateManager));

            // Journal messages from the update manager are switched to the UI thread because
            // JournalViewModel feeds a bound list. Debug is shown as Info; a message type outside
            // the four known ones throws inside the Do.
            actuatorFirmwareUpdate.ToUserInterfaceLoggedObs.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler).Do(x =>
            {
                switch (x.MessageType)
                {
                    case MessageType.Info:
                    case MessageType.Debug:
                        JournalVm?.AddInfo(x.Log);
                        break;
                    case MessageType.Warning:
                        JournalVm?.AddWarning(x.Log);
                        break;
                    case MessageType.Error:
                        JournalVm?.AddError(x.Log);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }).Subscribe().DisposeWith(CompositeDisposable);

            // other settings
            IsBusy = true;
            // The busy overlay stays up during the first hardware read; the finally of
            // UpdateHardwareInformation or CancelUpdateHwInfo clears it.
            BusyMessage = SoftwareTexts.T_FirmwareUpdate_ReadHWInfo;
            ShowCancelButton = true;
            // The overlay's cancel button stops the hardware read through the shared token.
            CancelButtonCommand = ReactiveCommand.Create(CancelUpdateHwInfo);
            CancelButtonTitle = SoftwareTexts.T_Cancel;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Cancels the shared token, which also stops an update that is using it. It then hides all
        /// wizard buttons and clears busy. The source stays cancelled until StartCommand creates a
        /// new one.
        /// </summary>
        private void CancelUpdateHwInfo()
        {
            _cts.Cancel();
            AbortFirmwareUpdate();
            IsBusy = false;
        }

        /// <summary>
        /// The window closes only when OnClosing, which saves the settings and returns true, and
        /// then the base OnClosingCancel both return true.
        /// </summary>
        private async Task CloseCommand()
        {
            var canceled = await OnClosing(false);
            if (canceled)
                canceled = await OnClosingCancel();
            // close widow if wasn't canceled.
            if (canceled)
            {
                // Close
                if (View.IsModal()) View.DialogResult = false;
                // Modal dialogs get DialogResult false before closing.
                View.Close();
            }
        }

        /// <summary>
        /// Returns to the selection page and shows Start again. The token and journal are left as
        /// they are, and StartCommand replaces them on the next run.
        /// </summary>
        private void BackCommand()
        {
            ContentWizardPage = new FirmwareUpdateWizard01Control();
            StartButtonVisible = true;
            CancelButtonVisible = false;
            BackButtonVisible = false;
        }

        /// <summary>
        /// Validates the selections, switches to the progress page, then flashes every set on a
        /// worker task. A failure or cancel stops the remaining sets. The connection is then
        /// re-initialized and the hardware read again, and only Back is shown.
        /// </summary>
        private async Task StartCommand()
        {
            // On a validation failure CheckFirmwareSet or PrepareFirmwareSets has already shown a
            // message, and the page and buttons stay unchanged.
            if (!PrepareFirmwareSets())
            {
                return;
            }

            // on start command
            StartButtonVisible = false;
            BackButtonVisible = false;
            CancelButtonVisible = true;
            ContentWizardPage = new FirmwareUpdateWizard02Control();
            // A fresh source is needed because an earlier cancel would leave the old token
            // cancelled and abort the new run at once.
            _cts = new CancellationTokenSource();
            // Collects this run's progress subscriptions so that a cancel can dispose them.
            _disp = new CompositeDisposable();
            JournalVm = new JournalViewModel();
            // "$TARGET$" in the localized text is replaced by the fixed word Firmware.
            JournalVm.AddInfo(SoftwareTexts.T_FirmwareUpdate_UpdateOf.Replace("$TARGET$", $@"Firmware"));

            // The loop runs off the UI thread. Reactive properties are assigned directly from it,
            // while journal calls are marshalled through the dispatcher.
            await Task.Run(async () =>
            {
                // Throws if the actuator is not an ImaticActuator or has no update manager, which
                // faults the task that StartCommand awaits.
                var actuatorFirmwareUpdate = (_actuatorViewModel.Actuator as ImaticActuator)?.FirmwareUpdateManager
                                             ?? throw new NullReferenceException(nameof(ImaticActuator.FirmwareUpdateManager));
                // Running 1-based count of the set being flashed.
                var fwFileCount = 0;
                foreach (var firmwareSet in _firmwareSets)
                {
                    // Start time in milliseconds for the elapsed-time text; it is taken again once
                    // the progress subscription is in place.
                    var startTick = Environment.TickCount;
                    // For example, the second of three sets turns $ITEM$ into 2 and $TOTAL$ into
                    // 3.
                    CurrentOperation1 = SoftwareTexts.T_FirmwareUpdate_ItemOfTotal.Replace(@"$ITEM$", @$"{++fwFileCount}")
                        .Replace(@"$TOTAL$", @$"{_firmwareSets.Count}");
                    await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        JournalVm.AddInfo(CurrentOperation1);
                    }));
                    CurrentOperation2 = SoftwareTexts.T_FirmwareUpdate_UpdateOf.Replace(
                        "$TARGET$",
                        $"{firmwareSet.DeviceType} - {firmwareSet.FwType}: {firmwareSet.FwFile}");
                    // CheckFirmwareSet has already confirmed that the file exists.
                    var info = new FileInfo(firmwareSet.FwFile);
                    CurrentOperation3 = $"{info.LastWriteTime} - {info.Length} bytes";
                    await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        JournalVm.AddInfo(CurrentOperation2);
                    }));
                    // Simulation needs both a debug, dev or test build and the checkbox.
                    var simulate = ApplicationInfo.IsDebugDevOrTestVersion && SimulateDownloadChecked;
                    // Update returns a progress observable; the token captured here is the one
                    // that CancelCommand cancels.
                    var observable = actuatorFirmwareUpdate.Update(firmwareSet.FwFile, firmwareSet.DeviceType,
                        firmwareSet.FwType, _cts.Token, simulate);
                    // Sample passes at most one progress value every 250 ms, which are then
                    // handled on the UI thread; the subscription is kept in _disp.
                    observable.Sample(TimeSpan.FromMilliseconds(250)).ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler).Subscribe(
                        x =>
                        {
                            // Update journal with percent value
                            var diff = Environment.TickCount - startTick;
                            // Below 2 % no total is estimated; for example, 0.01 after 5000 ms
                            // shows "1 % - 5 s / - s". Between 2 % and 100 % the total is elapsed
                            // divided by the fraction: 0.5 after 30000 ms shows "50 % - 30 s / 60
                            // s". At 1 both times show the elapsed value.
                            if (x.Progress < 0.020)
                                ProgressbarText = $"{x.Progress * 100:N0} % - {diff / 1000:N0} s / - s";
                            else if (x.Progress < 1)
                                ProgressbarText =
                                $"{x.Progress * 100:N0} % - {diff / 1000:N0} s / {diff / x.Progress / 1000:N0} s";
                            else
                                ProgressbarText = $"100 % - {diff / 1000:N0} s / {diff / 1000:N0} s";
                            // The fraction becomes the 0 to 100 bar value.
                            ProgressbarValue = x.Progress * 100;
                        },
                        e =>
                        {
                            // The full error goes to the log and only its message to the journal;
                            // the same failure also surfaces from the await below.
                            Log.Verbose(e.ToString());
                            Application.Current.Dispatcher.Invoke(() => { JournalVm.AddError(e.Message); });
                        }, () => { }).DisposeWith(_disp);
                    // Elapsed time is measured from here, after the progress subscription exists.
                    startTick = Environment.TickCount;

                    try
                    {
                        Log.Verbose(@"*** Start Firmware update: " + firmwareSet.FwFile);
                        // Awaiting the observable waits for it to end; an error or cancellation
                        // from Update is raised here as an exception and picked by the catch
                        // blocks below.
                        var task = observable.GetAwaiter();
                        await task;
                        Log.Verbose(@"*** Finished Firmware update");
                        await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            JournalVm.AddInfo(SoftwareTexts.T_FirmwareUpdate_Finished);
                        }));
                    }
                    catch (OperationCanceledException ex)
                    {
                        // A cancelled token ends up here.
                        Log.Verbose("!!! Firmware update canceled by user");
                        await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            JournalVm.AddError(SoftwareTexts.T_FirmwareUpdate_Canceled);
                        }));
                        // Stops this run's progress subscriptions; break skips the remaining sets,
                        // but the reconnect below still runs.
                        _disp.Dispose();
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Any other error also stops the loop, and the reconnect still runs.
                        Log.Verbose($"!!! Firmware update failed : {ex}");
                        await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            JournalVm.AddError(SoftwareTexts.T_FirmwareUpdate_Failed);
                        }));
                        break;
                    }
                }

                // Runs after success, failure or cancel alike.
                try
                {
                    // wait for pc to show new hardware
                    await Task.Delay(2000);

                    // Shows the busy overlay while the device is re-initialized and read again.
                    IsBusy = true;
                    BusyMessage = SoftwareTexts.T_FirmwareUpdate_ReadHWInfo;

                    // temporarily stop the current connection
                    var actuator = (ImaticActuator)_actuatorViewModel.Actuator;
                    // Paused so that the initializer can use the raw connection streams; the
                    // resume in the finally runs even if initialization throws.
                    await actuator.CommunicationManager.PauseAsync();
                    try
                    {
                        await ImaticActuatorInitializer.InitializeAsync(actuator.Connection.InputStream, actuator.Connection.OutputStream, false, true);
                    }
                    finally
                    {
                        await actuator.CommunicationManager.ResumeAsync();
                    }

                    // Replaced because the cancel paths may have cancelled the previous source,
                    // and the new hardware read uses this token.
                    _cts = new CancellationTokenSource();
                    //update hw information
                    _updateHwInfoDisposable = _actuatorViewModel.ActuatorObs
                        .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                        .Do(x => UpdateHardwareInformation(true))
                        .Timeout(TimeSpan.FromSeconds(UpdateHwInfoTimeout))
                        .Catch((Exception e) =>
                        {
                            if (e is TimeoutException)
                                CancelUpdateHwInfo();
                            Application.Current.Dispatcher.BeginInvoke(new Action(() => { JournalVm?.AddError("Updating hardware information failed!"); }));
                            return Observable.Return((IActuator)null);
                        }).Subscribe().DisposeWith(CompositeDisposable);
                    // The busy overlay's cancel button again stops the hardware read.
                    ShowCancelButton = true;
                    CancelButtonCommand = ReactiveCommand.Create(CancelUpdateHwInfo);
                    CancelButtonTitle = SoftwareTexts.T_Cancel;
                }
                catch (Exception ex)
                {
                    // If reconnecting fails, the error goes to the journal and busy is cleared; no
                    // new hardware read is started.
                    Log.Verbose($"!!! Reconnecting after firmware update failed : {ex}");
                    await Application.Current.Dispatcher.BeginInvoke(new Action(() => { JournalVm?.AddError(ex.Message); }));
                    IsBusy = false;
                    BusyMessage = null;
                }
            });

            // After the worker task finishes, only Back stays visible, leading back to the
            // selection page.
            StartButtonVisible = false;
            CancelButtonVisible = false;
            BackButtonVisible = true;
        }
        /// <summary>
        /// Asks for confirmation, then cancels the shared token. The update loop observes this
        /// through the Update call and ends with a canceled journal entry. The busy overlay set
        /// here is cleared later by the hardware read or by the reconnect failure path.
        /// </summary>
        private void CancelCommand()
        {
            if (MessageBoxEx.ShowQuestion(SoftwareTexts.T_FirmwareUpdate_CancelQuestion) != MessageBoxResult.Yes)
                return;
            IsBusy = true;
            BusyMessage = SoftwareTexts.T_OperationIsBeingCanceled;
            _cts.Cancel();
        }

        /// <summary>
        /// Creates an empty list under the key if there is none. It then overwrites the list's
        /// SelectedItem with the selection stored in the config file and returns the instance held
        /// in Settings.FileListDict. Any selection not yet saved is therefore replaced on each
        /// call.
        /// </summary>
        private SelectableListBase<string> GetFileList(string key)
        {
            if (!Settings.FileListDict.ContainsKey(key))
                Settings.FileListDict.Add(key, new SelectableListBase<string>());
            var selectedItem = _cfg.File.StringOrDefault($@"{key}.SelectedItem", "");
            selectedItem = XmlFileSerializer.DeserializeBase64String<string>(selectedItem);
            Settings.FileListDict[key].SelectedItem = selectedItem;
            return Settings.FileListDict[key];
        }

        /// <summary>
        /// Deserializes the settings, falling back to a new object when the result is null. For
        /// each list it reads the saved selection and removes paths whose files no longer exist.
        /// </summary>
        private void LoadSettings()
        {
            Settings = XmlFileSerializer.DeserializeBase64String<FirmwareUpdateSettings>(
                            _cfg.File.StringOrDefault(@"Settings", "")) ?? new FirmwareUpdateSettings();
            foreach (var keyValue in Settings.FileListDict)
            {
                //read the selected item
                var selectedItem = _cfg.File.StringOrDefault($@"{keyValue.Key}.SelectedItem", "");
                selectedItem = XmlFileSerializer.DeserializeBase64String<string>(selectedItem);
                //clean list
                foreach (var item in keyValue.Value.ToList())
                {
                    if (!File.Exists(item))
                        keyValue.Value.Remove(item);
                }
                keyValue.Value.SelectedItem = selectedItem;
            }
        }
        /// <summary>
        /// Writes the whole settings object, then each list's selection under its own key. A blank
        /// selection is skipped, so the value saved earlier under that key stays in the file.
        /// </summary>
        private void SaveSettings()
        {
            _cfg.Save(@"Settings", XmlFileSerializer.SerializeToBase64String(Settings));
            foreach (var keyValue in Settings.FileListDict)
            {
                if (string.IsNullOrWhiteSpace(keyValue.Value.SelectedItem))
                    continue;
                _cfg.Save($@"{keyValue.Key}.SelectedItem",
                    XmlFileSerializer.SerializeToBase64String(keyValue.Value.SelectedItem));

            }
        }

        /// <summary>
        /// Maps the destination and the detected board type to a file-list key, a dialog filter and
        /// the substring the file name must contain. It opens the dialog at the last selected file,
        /// rejects names without that substring, then adds the file if new and selects it. Nothing
        /// happens if the target board is not detected.
        /// </summary>
        private void BrowseFirmwareFile(FirmwareDestination destinationType)
        {
            var dialog = new OpenFileDialog
            {
                Filter = @"Firmware Files(*.HEX)|*.HEX",
                CheckFileExists = true,
            };
            // Key into Settings.FileListDict; despite its name it also holds "FW_…" keys here.
            var bootflashHeading = "";
            var expectedFileFilterString = "";
            SelectableListBase<string> fileList;
            // The first matching board of each kind is used; null means that board was not
            // detected.
            var baseboard = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsBasePlate());
            var displayboard = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsDisplayPlate());
            var interfaceboard = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsInterfacePlate());
            var encoder = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsEncoderPlate());

            switch (destinationType)
            {
                case FirmwareDestination.Baseboard_Bootflash: // BaseBoard bootflash
                    if (baseboard == null)
                        return;
                    expectedFileFilterString = FirmwareUpdateRequisites.GetFileNameFilter(baseboard.DeviceType, true);
                    // DIM01 sits outside the following if-else chain; it matches none of its
                    // branches, so the key stays "BL_DIM01" with the *.H86 filter.
                    if (baseboard.DeviceType == ImaticDeviceType.DIM01)
                    {
                        dialog.Filter = @"Firmware Files(*.H86)|*.H86";
                        bootflashHeading = "BL_DIM01";
                    }
                    // For a baseboard type not listed here the key stays empty.
                    if (baseboard.DeviceType == ImaticDeviceType.IMC01)
                    {
                        bootflashHeading = "BL_IMC01";
                    }
                    else if (baseboard.DeviceType == ImaticDeviceType.IMC11)
                    {
                        bootflashHeading = "BL_IMC11";
                    }
                    else if (baseboard.DeviceType == ImaticDeviceType.IMC21)
                    {
                        bootflashHeading = "BL_IMC21";
                    }
                    break;

                case FirmwareDestination.Baseboard_Flash: //  BaseBoard flash
                    if (baseboard == null)
                        return;
                    expectedFileFilterString = FirmwareUpdateRequisites.GetFileNameFilter(baseboard.DeviceType, false);
                    if (baseboard.DeviceType == ImaticDeviceType.DIM01)
                    {
                        dialog.Filter = @"Firmware Files(*.H86)|*.H86";
                        bootflashHeading = "FW_DIM01";
                    }
                    if (baseboard.DeviceType == ImaticDeviceType.IMC01)
                    {
                        bootflashHeading = "FW_IMC01";
                    }
                    else if (baseboard.DeviceType == ImaticDeviceType.IMC11)
                    {
                        bootflashHeading = "FW_IMC11";
                    }
                    else if (baseboard.DeviceType == ImaticDeviceType.IMC21)
                    {
                        bootflashHeading = "FW_IMC21";
                    }
                    break;

                case FirmwareDestination.Displayboard_Bootflash:
                    if (displayboard == null)
                        return;
                    expectedFileFilterString = FirmwareUpdateRequisites.GetFileNameFilter(displayboard.DeviceType, true);
                    // Default key for any display board; DIM02 overrides both key and filter.
                    bootflashHeading = "BL_IMC02";
                    if (displayboard.DeviceType == ImaticDeviceType.DIM02) //  DIM can't have a bootflash, therefor it is a IMC_02 handled like a DIM
                    {
                        dialog.Filter = @"Firmware Files(*.H86)|*.H86";
                        bootflashHeading = "BL_DIM02";
                    }
                    break;

                case FirmwareDestination.Displayboard_Flash:
                    if (displayboard == null)
                        return;
                    expectedFileFilterString = FirmwareUpdateRequisites.GetFileNameFilter(displayboard.DeviceType, false);
                    bootflashHeading = "FW_IMC02";
                    if (displayboard.DeviceType == ImaticDeviceType.DIM02) //  DIM can't have a bootflash, therefor it is a IMC_02 handled like a DIM
                    {
                        dialog.Filter = @"Firmware Files(*.H86)|*.H86";
                        bootflashHeading = "FW_DIM02";
                    }
                    break;

                case FirmwareDestination.Interfaceboard_Bootflash:
                    if (interfaceboard == null)
                        return;
                    expectedFileFilterString = FirmwareUpdateRequisites.GetFileNameFilter(interfaceboard.DeviceType, true);
                    if (interfaceboard.DeviceType == ImaticDeviceType.IMC04)
                    {
                        bootflashHeading = "BL_IMC04";
                    }
                    else if (interfaceboard.DeviceType == ImaticDeviceType.IMC14)
                    {
                        bootflashHeading = "BL_IMC14";
                    }
                    else if (interfaceboard.DeviceType == ImaticDeviceType.IMC17)
                    {
                        bootflashHeading = "BL_IMC17";
                    }
                    else
                    {
                        bootflashHeading = "BL_ITF";
                    }
                    break;

                case FirmwareDestination.Interfaceboard_Flash:
                    if (interfaceboard == null)
                        return;
                    // Interface flash files use the *.CHX filter for every interface board type.
                    dialog.Filter = @"Firmware Files(*.CHX)|*.CHX";

                    expectedFileFilterString = FirmwareUpdateRequisites.GetFileNameFilter(interfaceboard.DeviceType, false);
                    if (interfaceboard.DeviceType == ImaticDeviceType.IMC04)
                    {
                        bootflashHeading = "FW_IMC04";
                    }
                    else if (interfaceboard.DeviceType == ImaticDeviceType.IMC14)
                    {
                        bootflashHeading = "FW_IMC14";
                    }
                    else if (interfaceboard.DeviceType == ImaticDeviceType.IMC17)
                    {
                        bootflashHeading = "FW_IMC17";
                    }
                    else
                    {
                        bootflashHeading = "FW_ITF";
                    }
                    break;

                case FirmwareDestination.EncoderBoard_Flash:
                    if (encoder == null)
                        return;
                    expectedFileFilterString = FirmwareUpdateRequisites.GetFileNameFilter(encoder.DeviceType, false);
                    // MWG_SD and MWG_ST share the key "FW_MWGSD"; any other encoder type throws.
                    if (encoder.DeviceType == ImaticDeviceType.MWG_SD || encoder.DeviceType == ImaticDeviceType.MWG_ST)
                    {
                        bootflashHeading = "FW_MWGSD";
                    }
                    else if (encoder.DeviceType == ImaticDeviceType.IMC06)
                    {
                        bootflashHeading = "FW_IMC06";
                    }
                    else
                    {
                        throw new Exception($@"Unsupported encoder type {encoder.DeviceType}");
                    }
                    break;
                // Any other destination value throws.
                default:
                    throw new ArgumentOutOfRangeException(nameof(destinationType), destinationType, null);
            }

            // get file list
            fileList = GetFileList(bootflashHeading);
            // GetFileList has just reloaded the saved selection, so the dialog opens on the last
            // saved file.
            dialog.FileName = fileList.SelectedItem;

            // Opens the dialog in the folder of that file when one is set.
            if (!string.IsNullOrEmpty(dialog.FileName))
                dialog.InitialDirectory = Path.GetDirectoryName(dialog.FileName) ?? string.Empty;

            // A cancelled dialog leaves list and selection unchanged.
            if (dialog.ShowDialog() != true) return;

            // The check ignores case and uses the full path. For example, with a filter "ABC", the
            // file "C:\fw\xabc1.hex" passes, and so would any path whose folder name contains the
            // filter.
            if (!dialog.FileName.ToUpper().Contains(expectedFileFilterString.ToUpper()))
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_FirmwareUpdate_FileNameMismatch
                    .Replace(@"$FILE$", Path.GetFileName(dialog.FileName))
                    .Replace(@"$TARGET$", destinationType.ToString())
                    .Replace(@"$FILTER$", expectedFileFilterString)
                    .Replace(@"$NEWLINE$", "\n"));
                return;
            }

            // Exact, case-sensitive string equality avoids adding the same path twice.
            var fileListEntry = fileList.FirstOrDefault(s => s.Equals(dialog.FileName));
            if (fileListEntry == null) fileList.Add(fileListEntry = dialog.FileName);

            //  set new value
            fileList.SelectedItem = fileListEntry;
        }
        /// <summary>
        /// Removes the first entry equal to the given path from each list in the settings; the
        /// selection itself is not cleared.
        /// </summary>
        private void FirmwareFileNameDeleteCommand(string fileName)
        {
            foreach (var keyValue in Settings.FileListDict)
            {
                foreach (var fileListEntry in keyValue.Value)
                {
                    if (fileListEntry.Equals(fileName))
                    {
                        keyValue.Value.Remove(fileListEntry);
                        // Leaving the inner loop right after Remove is required, because
                        // continuing to enumerate a list changed during foreach would throw.
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Saves the settings on a worker thread and always returns true, which lets CloseCommand
        /// continue.
        /// </summary>
        protected override Task<bool> OnClosing(bool result)
        {
            return Task.Run(() =>
            {
                SaveSettings();
                return true;
            });
        }

        /// <summary>
        /// Returns true without adding anything when the item is unchecked or no file is given. It
        /// returns false after showing a message when the file is missing, has the wrong name or
        /// extension, or (for IMC02) a version incompatible with the connection. Otherwise it
        /// appends a FirmwareSet and returns true.
        /// </summary>
        private bool CheckFirmwareSet(bool itemChecked, string fileName,
            ImaticDeviceType deviceType, FirmwareType firmwareType)
        {
            if (!itemChecked || string.IsNullOrEmpty(fileName))
                return true;

            if (!File.Exists(fileName))
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_FirmwareUpdate_FileNotFound.Replace(@"$FILENAME$", fileName));
                return false;
            }

            // The filter depends on device type and on bootloader versus application. The
            // extension is compared as returned against the upper-cased file name.
            var filenamefilter = FirmwareUpdateRequisites.GetFileNameFilter(deviceType, firmwareType == FirmwareType.Bootloader);
            var fileExtension = FirmwareUpdateRequisites.GetFileExtension(deviceType);
            if (!fileName.ToUpper().Contains(filenamefilter.ToUpper()) || !fileName.ToUpper().Contains(fileExtension))
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_FirmwareUpdate_FileNameMismatch
                    .Replace(@"$FILE$", Path.GetFileName(fileName))
                    .Replace(@"$TARGET$", deviceType + @" - " + (firmwareType == FirmwareType.Bootloader ? "Bootloader" : "Firmware"))
                    .Replace(@"$FILTER$", filenamefilter)
                    .Replace(@"$NEWLINE$", "\n"));
                return false;
            }

            // Only IMC02 files get the version check against the connection type.
            if (deviceType == ImaticDeviceType.IMC02)
            {
                // Check firmware version to determine BLE or classical firmware.
                var regEx = @"(.{4,})_(\d{1,2})_(\d{1,2})_(\d{4}\D?)_([\da-fA-F]{4})";
                // The pattern needs at least four characters, then underscore-separated fields of
                // 1–2 digits, 1–2 digits, four digits with an optional non-digit, and four hex
                // digits. Group 2 is the version. For example, "ABCD_3_01_1234_0A1B" gives version
                // 3. The greedy first group makes the last such sequence in the path the one that
                // counts.
                var version = 0;
                var matches = Regex.Matches(fileName, regEx, RegexOptions.Multiline);
                if (matches.Count < 1 || matches[0].Groups.Count < 5 || !int.TryParse(matches[0].Groups[2].Value, out version))
                {
                    // unknown name format, abort.
                    MessageBoxEx.ShowError(SoftwareTextsPridatra.T_FirmwareUpdate_RegExNoMatch
                        .Replace(@"$FILE$", Path.GetFileName(fileName))
                        .Replace(@"$TARGET$", deviceType + @" - " + (firmwareType == FirmwareType.Bootloader ? "Bootloader" : "Firmware"))
                        .Replace(@"$NEWLINE$", "\n"));
                    return false;
                }

                var actuator = (ImaticActuator)_actuatorViewModel.Actuator;
                // For example, version 2 over a BLE connection is rejected, and so is version 3
                // over classic Bluetooth; other connection types pass.
                if (((version < 3) && (actuator.Connection.DeviceConnectionInfo.ConnectionType.IsBluetoothLE())) || // older than 3.x and is BLE
                    ((version >= 3) && (actuator.Connection.DeviceConnectionInfo.ConnectionType.IsBluetoothClassic())))
                {
                    // BLE version cannot be downgraded to non-BLE and
                    // downloading non-BLE firmware on BLE interface could break the communication to BLE.
                    MessageBoxEx.ShowError(SoftwareTextsPridatra.T_FirmwareUpdate_BLEFirmwareIncompatible
                        .Replace(@"$NEWLINE$", "\n"));
                    return false;
                }
            }
            // Appended in call order, which sets the flashing order.
            _firmwareSets.Add(new FirmwareSet(fileName, deviceType, firmwareType));
            return true;
        }

        /// <summary>
        /// Rebuilds the firmware set list from the current selections. The order is base
        /// bootloader, display bootloader, base firmware, display firmware, interface firmware,
        /// encoder firmware. The first failed check returns false with a message, and StartCommand
        /// does not start. On success the settings are saved.
        /// </summary>
        private bool PrepareFirmwareSets()
        {
            // Cleared first so that repeated starts do not add duplicate sets.
            _firmwareSets.Clear();
            if (ConnectedHardware == null)
            {
                MessageBoxEx.ShowInfo(SoftwareTexts.T_FirmwareUpdate_NoValidTarget);
                return false;
            }
            var bootflashHeading = "";
            var flashHeading = "";
            var fileName = "";
            var baseboardDeviceType = ImaticDeviceType.Undefined;
            var baseboard = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsBasePlate());
            if (baseboard != null)
            {
                baseboardDeviceType = baseboard.DeviceType;

                // Only these four baseboard types are accepted here; any other shows an error and
                // stops validation.
                switch (baseboardDeviceType)
                {
                    case ImaticDeviceType.IMC01:
                        bootflashHeading = "BL_IMC01";
                        flashHeading = "FW_IMC01";
                        break;
                    case ImaticDeviceType.IMC11:
                        bootflashHeading = "BL_IMC11";
                        flashHeading = "FW_IMC11";
                        break;
                    case ImaticDeviceType.IMC21:
                        bootflashHeading = "BL_IMC21";
                        flashHeading = "FW_IMC21";
                        break;
                    case ImaticDeviceType.DIM01:
                        bootflashHeading = "BL_DIM01";
                        flashHeading = "FW_DIM01";
                        break;
                    default:
                        MessageBoxEx.ShowError(SoftwareTextsPridatra.T_FirmwareUpdate_UnsupportedBoardType
                            .Replace(@"$CR$", "\n\n").Replace(@"$KEY$", $"{baseboardDeviceType}"));
                        return false;
                }

                // The UI selection must be read before GetFileList runs: the bound list is usually
                // the same instance, and GetFileList overwrites its selection with the saved one.
                // Setting it back makes the file chosen now the one that is checked and saved.
                fileName = BaseBlFiles.SelectedItem;
                GetFileList(bootflashHeading).SelectedItem = fileName;
                if (!CheckFirmwareSet(Settings.UpdateBaseBlChecked, fileName, baseboardDeviceType,
                    FirmwareType.Bootloader))
                    return false;
            }

            // Undefined remains the device type if no display board is detected.
            var displayboardDeviceType = ImaticDeviceType.Undefined;
            var displayboard = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsDisplayPlate());
            if (displayboard != null)
            {
                displayboardDeviceType = displayboard.DeviceType;

                fileName = DisplayBlFiles.SelectedItem;
                GetFileList("BL_IMC02").SelectedItem = fileName;
                if (!CheckFirmwareSet(
                    Settings.UpdateDisplayBlChecked, fileName,
                    displayboardDeviceType, FirmwareType.Bootloader))
                    return false;
            }

            // Runs outside the baseboard block; with no baseboard, flashHeading is still empty and
            // the type is Undefined.
            fileName = BaseFwFiles.SelectedItem;
            GetFileList(flashHeading).SelectedItem = fileName;
            if (!CheckFirmwareSet(
                Settings.UpdateBaseFwChecked, fileName,
                baseboardDeviceType, FirmwareType.Application))
                return false;

            // Runs outside the display block as well, with the fixed key "FW_IMC02".
            fileName = DisplayFwFiles.SelectedItem;
            GetFileList("FW_IMC02").SelectedItem = fileName;
            if (!CheckFirmwareSet(
                Settings.UpdateDisplayFwChecked, fileName,
                displayboardDeviceType, FirmwareType.Application))
                return false;

            // Only interface firmware is checked; no interface bootloader set is built.
            var interfaceboard = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsInterfacePlate());
            if (interfaceboard != null)
            {
                if (interfaceboard.DeviceType == ImaticDeviceType.IMC04)
                {
                    flashHeading = "FW_IMC04";
                }
                else if (interfaceboard.DeviceType == ImaticDeviceType.IMC14)
                {
                    flashHeading = "FW_IMC14";
                }
                else if (interfaceboard.DeviceType == ImaticDeviceType.IMC17)
                {
                    flashHeading = "FW_IMC17";
                }
                else
                {
                    // Interface types other than IMC04, IMC14 and IMC17 share the "FW_ITF" key.
                    flashHeading = "FW_ITF";
                }

                fileName = InterfaceFwFiles.SelectedItem;
                GetFileList(flashHeading).SelectedItem = fileName;
                if (!CheckFirmwareSet(
                    Settings.UpdateInterfaceFwChecked, fileName,
                    interfaceboard.DeviceType, FirmwareType.Application))
                    return false;
            }

            var encoderboardDeviceType = ImaticDeviceType.Undefined;
            var encoder = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsEncoderPlate());
            if (encoder != null)
            {
                encoderboardDeviceType = encoder.DeviceType;
                if (encoder.DeviceType == ImaticDeviceType.MWG_SD || encoder.DeviceType == ImaticDeviceType.MWG_ST)
                {
                    fileName = EncoderFwFiles.SelectedItem;
                    GetFileList("FW_MWGSD").SelectedItem = fileName;
                    // A null Settings is treated as unchecked.
                    if (!(CheckFirmwareSet(Settings?.UpdateEncoderFwChecked ?? false, fileName,
                        encoderboardDeviceType, FirmwareType.Application)))
                        return false;
                }
                else if (encoder.DeviceType == ImaticDeviceType.IMC06)
                {
                    fileName = EncoderFwFiles.SelectedItem;
                    GetFileList("FW_IMC06").SelectedItem = fileName;
                    if (!CheckFirmwareSet(Settings?.UpdateEncoderFwChecked ?? false, fileName,
                        encoderboardDeviceType, FirmwareType.Application))
                        return false;
                }
                else
                {
                    // Encoder types other than MWG_SD, MWG_ST and IMC06 throw instead of showing a
                    // message.
                    throw new Exception("Unsupported encoder type!");
                }
            }

            // Nothing ticked with a file selected means nothing to flash.
            if (_firmwareSets.Count == 0)
            {
                MessageBoxEx.ShowInfo(SoftwareTexts.T_FirmwareUpdate_NoValidTarget);
                return false;
            }

            // Persists the selections that have just been mirrored into the file lists.
            SaveSettings();
            return true;
        }

        /// <summary>
        /// Called from the Do of a hardware-info subscription and not awaited. On a worker task it
        /// reads the info items, queries the connected hardware, then sets the group headers,
        /// visibility flags and bound file lists for each board. Errors go to the journal, and the
        /// finally block disposes the subscription and clears busy.
        /// </summary>
        private async void UpdateHardwareInformation(bool force = false)
        {
            await Task.Run(async () =>
            {
                try
                {
                    // Update ActuatorInfoItems readonly to check the FirmwareUpdate state of the actuator.

                    InfoItems = ActuatorInfoItemsFactory.Create(_actuatorViewModel.Actuator);

                    // Info items are read only for a user level above 0.
                    if (_actuatorViewModel.Actuator.Authorization.CurrentUserLevel.Level > 0)
                    {
                        foreach (var item in InfoItems)
                        {
                            // Values that came from user input are kept unless force is set.
                            if (item.ValueAbstract.OriginOfValue != OriginOfValue.UserInput || force)
                                await item.ReadValueAsync();
                            // A cancel stops the item reads early; the finally still runs, but
                            // ConnectedHardware stays unchanged.
                            if (_cts.Token.IsCancellationRequested)
                                return;
                        }
                    }

                    // load
                    var actuatorFirmwareUpdate = (_actuatorViewModel.Actuator as ImaticActuator)?.FirmwareUpdateManager
                      ?? throw new NullReferenceException(nameof(ImaticActuator.FirmwareUpdateManager));
                    // Assigning this raises change notifications for ConnectedHardware and
                    // BrowseFirmwareFileCmd.
                    ConnectedHardware = await actuatorFirmwareUpdate.GetConnectedHardwareAsync(_cts.Token);
                    OptionInterfaceDownloadVisible = ConnectedHardware.Any(hardware => hardware.DeviceType.IsInterfacePlate());

                    if (OptionInterfaceDownloadVisible)
                        InterfaceGroupHeader = $"Interface Board [{ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsInterfacePlate())?.DeviceType}]";
                    else
                        Settings.UpdateInterfaceBlChecked = Settings.UpdateInterfaceFwChecked = false;

                    var interfacePlate = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsInterfacePlate());
                    if (interfacePlate != null)
                    {
                        if (interfacePlate.DeviceType == ImaticDeviceType.IMC04)
                        {
                            InterfaceBlFiles = GetFileList("BL_IMC04");
                            InterfaceFwFiles = GetFileList("FW_IMC04");
                        }
                        else if (interfacePlate.DeviceType == ImaticDeviceType.IMC14)
                        {
                            InterfaceBlFiles = GetFileList("BL_IMC14");
                            InterfaceFwFiles = GetFileList("FW_IMC14");
                        }
                        else if (interfacePlate.DeviceType == ImaticDeviceType.IMC17)
                        {
                            InterfaceBlFiles = GetFileList("BL_IMC17");
                            InterfaceFwFiles = GetFileList("FW_IMC17");
                        }
                        else
                        {
                            InterfaceBlFiles = GetFileList("BL_ITF");
                            InterfaceFwFiles = GetFileList("FW_ITF");
                        }
                    }

                    // The encoder option is reset on every read and turned on only when an encoder
                    // is present and both display and base firmware give a build value of at least
                    // 20. For example, a display build of 19 keeps it hidden and unchecked.
                    OptionEncoderDownloadVisible = false;
                    Settings.UpdateEncoderFwChecked = false;
                    if (ConnectedHardware.Any(hardware => hardware.DeviceType.IsEncoderPlate()) &&
                        (FirmwareUpdateRequisites.GetVersionBuildIntFromString(ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsDisplayPlate())?.FirmwareVersion) >= 20) &&
                        (FirmwareUpdateRequisites.GetVersionBuildIntFromString(ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsBasePlate())?.FirmwareVersion) >= 20))
                    {
                        var encoder = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsEncoderPlate());
                        if (encoder != null)
                        {
                            EncoderGroupHeader = $@"Encoder [{encoder.DeviceType}]";
                            OptionEncoderDownloadVisible = true;
                            if (encoder.DeviceType == ImaticDeviceType.MWG_SD || encoder.DeviceType == ImaticDeviceType.MWG_ST)
                            {
                                EncoderFwFiles = GetFileList("FW_MWGSD");
                            }
                            else if (encoder.DeviceType == ImaticDeviceType.IMC06)
                            {
                                EncoderFwFiles = GetFileList("FW_IMC06");
                            }
                            else
                            {
                                throw new Exception($@"Unsupported base plate type: {encoder.DeviceType}");
                            }
                        }
                    }

                    var baseBoard = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsBasePlate());
                    if (baseBoard != null)
                    {
                        BaseBoardGroupHeader = $"Baseboard [{baseBoard.DeviceType}]";
                        BaseBoardDetected = true;

                        if (baseBoard.DeviceType == ImaticDeviceType.DIM01)
                        {
                            BaseBlFiles = GetFileList("BL_DIM01");
                            BaseFwFiles = GetFileList("FW_DIM01");
                        }
                        else if (baseBoard.DeviceType == ImaticDeviceType.IMC01)
                        {
                            BaseBlFiles = GetFileList("BL_IMC01");
                            BaseFwFiles = GetFileList("FW_IMC01");
                        }
                        else if (baseBoard.DeviceType == ImaticDeviceType.IMC11)
                        {
                            BaseBlFiles = GetFileList("BL_IMC11");
                            BaseFwFiles = GetFileList("FW_IMC11");
                            // IMC11 turns the interface option off again; this has to follow the
                            // earlier assignment from the interface plate check.
                            OptionInterfaceDownloadVisible = false;
                        }
                        else if (baseBoard.DeviceType == ImaticDeviceType.IMC21)
                        {
                            BaseBlFiles = GetFileList("BL_IMC21");
                            BaseFwFiles = GetFileList("FW_IMC21");
                        }
                        else
                        {
                            // Unsupported types throw into the catch below, so the display board
                            // section is skipped for this read.
                            throw new Exception($@"Unsupported base plate type: {baseBoard.DeviceType}");
                        }
                    }
                    else
                    {
                        BaseBoardGroupHeader = $"Baseboard not available";
                        BaseBoardDetected = false;
                    }


                    var displayBoard = ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsDisplayPlate());
                    if (displayBoard != null)
                    {
                        // Header shows the detected display type in brackets.
                        DisplayBoardGroupHeader = $"Displayboard [{ConnectedHardware.FirstOrDefault(x => x.DeviceType.IsDisplayPlate())?.DeviceType}]";
                        DisplayBoardDetected = true;

                        if (displayBoard.DeviceType == ImaticDeviceType.DIM02)
                        {
                            DisplayBlFiles = GetFileList("BL_DIM02");
                            DisplayFwFiles = GetFileList("FW_DIM02");
                        }
                        else if (displayBoard.DeviceType == ImaticDeviceType.IMC02)
                        {
                            DisplayBlFiles = GetFileList("BL_IMC02");
                            DisplayFwFiles = GetFileList("FW_IMC02");
                        }
                        else
                        {
                            throw new Exception($@"Unsupported base plate type: {displayBoard.DeviceType}");
                        }
                    }
                    else
                    {
                        DisplayBoardGroupHeader = "Displayboard not available";
                        DisplayBoardDetected = false;
                    }
                }
                catch (Exception ex)
                {
                    // The full exception text goes to the journal, if one exists yet.
                    await Application.Current.Dispatcher.BeginInvoke(new Action(() => { JournalVm?.AddError(ex.ToString()); }));
                }
                finally
                {
                    // Ends the hardware-info subscription after a single read and removes the busy
                    // overlay, whether the read succeeded or failed.
                    _updateHwInfoDisposable?.Dispose();
                    IsBusy = false;
                    BusyMessage = null;
                }
            }, _cts.Token);
        }

        /// <summary>
        /// Hides all three wizard buttons; CancelUpdateHwInfo calls this when the hardware read is
        /// cancelled or times out.
        /// </summary>
        private void AbortFirmwareUpdate()
        {
            CancelButtonVisible = BackButtonVisible = StartButtonVisible = false;
        }

        #endregion
    }
}
