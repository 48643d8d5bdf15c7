/*
 * Runs a wizard window that writes one firmware file to a connected actuator. The constructor
 * loads saved settings, which keep a separate list of recent files for each mode and target
 * combination. FirmwareFiles is switched to the list for the current selection, and SaveSettings
 * writes every list back when the window closes. StartCommand checks the selection and the file,
 * swaps the wizard pages for a progress page and opens a legacy communication manager over the
 * connection's streams. It asks for a PIN on the listed connection types, then runs
 * LegacyFirmwareUpdateManager.Update on the thread pool, with sampled progress and journal entries
 * shown on the UI thread. CancelCommand signals the token source that StartCommand created, and
 * BackCommand restores the setup pages.
 */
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
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Legacy;
using Alrinia.Client.Modules.Actuators.FX.Logic.Devices.Imatic.FirmwareUpdate.Legacy;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.PinInput;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Connection;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.Journal;
using Microsoft.Win32;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Implements IFirmwareUpdateUserAction so that an updater given this instance, such as the
    /// LpcUpdater built in StartCommand, can show messages to the user through PromptUserAsync.
    /// </summary>
    public class FirmwarePlainUpdateWindowViewModel : BaseWindowViewModel, IFirmwareUpdateUserAction
    //-----------------------------------------------------------------------------------------------
    {
        /// <summary>
        /// File name under the roaming configs folder that holds the base64-serialized settings
        /// entries written by SaveSettings and read by LoadSettings.
        /// </summary>
        private const string CgfFileName = "FirmwarePlainUpdate.conf";
        //----------------
        private CancellationTokenSource _cts;
        /// <summary>
        /// Holds the progress-bar subscription of one update run; StartCommand creates it and the
        /// finally block of that run disposes it.
        /// </summary>
        private CompositeDisposable _disp;
        /// <summary>
        /// Key/value store for the settings; each entry is saved separately under its own key.
        /// </summary>
        private readonly KeyValueFileProvider _cfg;
        private readonly Utils.Common.Logic.DeviceConnection.IDeviceConnection _deviceConnection;
        //----------------------------------------------------------------------

        public FirmwarePlainUpdateSettings Settings
        //------------------------------------------
        {
            get { return _settings; }
            set
            //-----

            {
                // Skips the notifications when the same settings object is assigned again.
                if (Equals(_settings, value))
                    return;
                _settings = value;
                // The lazily created command properties are announced along with Settings, so that
                // bindings read them again after the settings object is replaced.
                this.RaisePropertyChanged(nameof(DownloadModeChangedCmd));
                this.RaisePropertyChanged(nameof(DownloadTargetChangedCmd));
                this.RaisePropertyChanged(nameof(BrowseFirmwareFileCmd));
                this.RaisePropertyChanged(nameof(Settings));
            }
        }//---------


        private FirmwarePlainUpdateSettings _settings;
        private GridLength _splitterWidth;
        private JournalViewModel _JournalVm;
        private ReactiveCommand<string, RxVoid> _downloadModeChangedCmd;
        private ReactiveCommand<string, RxVoid> _downloadTargetChangedCmd;
        private ReactiveCommand<RxVoid, RxVoid> _browseFirmwareFileCmd;
        private ReactiveCommand<RxVoid, RxVoid> _closeCmd;
        private ReactiveCommand<RxVoid, RxVoid> _closeOkCmd;
        private ReactiveCommand<RxVoid, RxVoid> _startCmd;
        private ReactiveCommand<RxVoid, RxVoid> _backCmd;
        private ReactiveCommand<RxVoid, RxVoid> _cancelCmd;
        //---------------------------------
        readonly System.Windows.Threading.Dispatcher _dispatcher;



        /// <summary>
        /// Plain notifying property; it is not set anywhere in this class.
        /// </summary>
        public GridLength SplitterWidth
        //----------------
        {
            get { return _splitterWidth; }
            set
            //----
            {
                if (_splitterWidth == value)
                    return;
                _splitterWidth = value;
                this.RaisePropertyChanged(nameof(SplitterWidth));
            }
        }//------

        [Reactive]
        public string ConnectionTypeInfo { get; set; }
        //--------------------------------------------
        [Reactive]
        public UIElement ContentWizardPageLeft { get; set; }
        //------------------------------------------------
        [Reactive]
        public UIElement ContentWizardPageRight { get; set; }
        //-------------------------------------------------
        [Reactive]
        public SelectableListBase<string> FirmwareFiles { get; set; }
        //-----------------------------------------------------------

        [Reactive]
        public bool StartButtonVisible { get; set; }
        //------------------------------------------
        [Reactive]
        public bool StartButtonEnabled { get; set; }
        //-------------------------------------------
        [Reactive]
        public bool CancelButtonVisible { get; set; }
        //--------------------------------------------
        [Reactive]
        public bool BackButtonVisible { get; set; }
        //---------------------------------------------

        [Reactive]
        public double ProgressbarValue { get; set; }
        //------------------------------------------
        [Localizable(false)]
        [Reactive]
        public string ProgressbarText { get; set; }
        //------------------------------------------
        [Reactive]
        public string CurrentOperation1 { get; set; }
        //-------------------------------------------
        [Reactive]
        public string CurrentOperation2 { get; set; }
        //-------------------------------------------
        [Reactive]
        public string CurrentOperation3 { get; set; }
        //-------------------------------------------

        public JournalViewModel JournalVm
        //---------------------------------------
        {
            // Replaced with a fresh JournalViewModel on every start, so each run shows only its
            // own messages.
            get { return _JournalVm; }
            set
            //----
            {
                if (Equals(_JournalVm, value))
                    return;
                _JournalVm = value;
                this.RaisePropertyChanged(nameof(JournalVm));
            }
        }//------

        /// <summary>
        /// Each command is built on first read and cached in its backing field, so later reads
        /// return the same instance.
        /// </summary>
        public ICommand DownloadModeChangedCmd => _downloadModeChangedCmd ?? (_downloadModeChangedCmd = ReactiveCommand.Create<string>(DownloadModeChanged));
        //-----------------------------------

        public ICommand DownloadTargetChangedCmd => _downloadTargetChangedCmd ?? (_downloadTargetChangedCmd = ReactiveCommand.Create<string>(DownloadTargetChanged));
        //-------------------------------------

        public ICommand BrowseFirmwareFileCmd => _browseFirmwareFileCmd ?? (_browseFirmwareFileCmd = ReactiveCommand.Create(BrowseFirmwareFile));
        //-----------------------------

        [Reactive]
        public bool SimulateDownloadChecked { get; set; }
        //--------------------------------------------

        public ICommand CloseCmd => _closeCmd ?? (_closeCmd = ReactiveCommand.CreateFromTask(CloseCommand));
        //------------------

        public ICommand CloseOkCmd => _closeOkCmd ?? (_closeOkCmd = ReactiveCommand.CreateFromTask(CloseOkCommand));
        //---------------------

        public ICommand StartCmd => _startCmd ?? (_startCmd = ReactiveCommand.CreateFromTask(StartCommand));
        //------------------

        public ICommand BackCmd => _backCmd ?? (_backCmd = ReactiveCommand.Create(BackCommand));
        //-----------------

        public ICommand CancelCmd => _cancelCmd ?? (_cancelCmd = ReactiveCommand.Create(CancelCommand));
        //-------------------

        public FirmwarePlainUpdateWindowViewModel(Utils.Common.Logic.DeviceConnection.IDeviceConnection deviceConnection)
            //-------------------------------------------
        {
            // Captures the dispatcher of the constructing thread; PromptUserAsync later shows its
            // message box through it even when an updater calls from a worker thread.
            _dispatcher = Dispatcher.CurrentDispatcher;
            _deviceConnection = deviceConnection;
            // The settings file sits in the user's roaming configs folder, so the chosen files and
            // modes carry over between sessions.
            _cfg = new KeyValueFileProvider(Path.Combine(Core.Common.Logic.Base.SpecialFolders.RoamingConfigsPath, CgfFileName));
            //--------------------------------------------------------------------
            ContentWizardPageLeft = new FirmwarePlainUpdateControl01();
            ContentWizardPageRight = new FirmwarePlainUpdateControl02();
            StartButtonVisible = true;
            CancelButtonVisible = false;
            BackButtonVisible = false;
            // A default Settings exists before LoadSettings runs; LoadSettings replaces it with
            // the stored one when there is one.
            Settings = new FirmwarePlainUpdateSettings();
            // Shows the type of the current connection as text; the same connection type later
            // decides whether a PIN is requested and which firmware revision is allowed.
            ConnectionTypeInfo = deviceConnection.DeviceConnectionInfo.ConnectionType.ToString();
            LoadSettings();
        }//------------------



        #region Settings Handling
        //==================== DownloadSettings Handling ====================

        private void LoadSettings()
        //-------------------------
        {
            // When the stored entry is missing or does not deserialize to an object, a default
            // FirmwarePlainUpdateSettings is used. The FwFiles array length of that object sets
            // how many file lists the loop below loads.
            Settings = _cfg.File.StringOrDefault("Settings", "").DeserializeBase64String<FirmwarePlainUpdateSettings>() ?? new FirmwarePlainUpdateSettings();
            for (var i = 0; i < Settings.FwFiles.Length; i++)
            {
                // Each file list is stored under its own key built from IdFromIndex, and its
                // selected file is stored under a second key. A list that does not deserialize is
                // replaced by an empty one.
                Settings.FwFiles[i] = _cfg.File.StringOrDefault("Settings.FwFiles." + Settings.IdFromIndex(i), "").DeserializeBase64String<SelectableListBase<string>>() ?? new SelectableListBase<string>();
                Settings.FwFiles[i].SelectedItem = _cfg.File.StringOrDefault("Settings.FwFiles" + Settings.IdFromIndex(i) + ".SelectedItem", "").DeserializeBase64String<string>();
            }
            // FirmwareFiles refers to the same list object that is held in FwFiles, so files added
            // while browsing also end up in Settings.
            FirmwareFiles = Settings.FwFiles[Settings.ArrayIndex()] ?? new SelectableListBase<string>();
            Settings.AdjustDependencies();
            // Start is enabled only when the loaded mode and target form a valid pair.
            StartButtonEnabled = Settings.ValidModeTargetCombination();
        }//------------------------

        private void SaveSettings()
        //--------------------------
        {
            // Writes the current list back into its slot in case FirmwareFiles was replaced by a
            // new object, then saves the settings and every list with its selected item.
            Settings.FwFiles[Settings.ArrayIndex()] = FirmwareFiles;
            _cfg.Save("Settings", Settings.SerializeToBase64String());
            for (var i = 0; i < Settings.FwFiles.Length; i++)
            {
                _cfg.Save("Settings.FwFiles." + Settings.IdFromIndex(i), Settings.FwFiles[i].SerializeToBase64String());
                _cfg.Save("Settings.FwFiles" + Settings.IdFromIndex(i) + ".SelectedItem", Settings.FwFiles[i].SelectedItem.SerializeToBase64String());
            }
        }//-------------------------

        #endregion Settings Handling from DownloadSettings



        #region Interface Event Handling
        //==================== Interface Event Handling ====================

        private void BrowseFirmwareFile()
        //-------------------------------
        {
            // The filter depends on the selected mode: over-the-air application mode uses *.CHX,
            // the two Dim targets use *.H86, and everything else uses *.HEX.
            var dialog = new OpenFileDialog() { Filter = "Firmware Files(*.HEX)|*.HEX", CheckFileExists = true };
            if (Settings.ModeAppOverAirChecked)
                dialog.Filter = "Firmware Files(*.CHX)|*.CHX";
            else if (Settings.TargetDim01Checked || Settings.TargetDim02Checked)
                dialog.Filter = "Firmware Files(*.H86)|*.H86";
            else
                dialog.Filter = "Firmware Files(*.HEX)|*.HEX";
            //------------------------------------------------
            var filter_pattern = FirmwareUpdateRequisites.GetFileNameFilter(Settings.TargetEnumFromSelectedTarget(), Settings.ModeBootHardChecked || Settings.ModeBootSoftChecked);
            // Opens the dialog at the folder of the currently selected file, if there is one.
            dialog.FileName = FirmwareFiles.SelectedItem;
            if (!String.IsNullOrEmpty(dialog.FileName))
                dialog.InitialDirectory = Path.GetDirectoryName(dialog.FileName) ?? string.Empty;
            //--------------------------------
            if (!(dialog.ShowDialog() ?? false))
                return;
            //------------------------
            if (!dialog.FileName.ToUpper().Contains(filter_pattern.ToUpper()))
                //-----------------------------------------------------------------
            {
                // Rejects a chosen file whose name does not contain the target's name pattern,
                // compared without regard to case, and shows the file, target and expected pattern
                // instead.
                MessageBoxEx.ShowError(SoftwareTexts.T_FirmwareUpdate_FileNameMismatch
                    //-------------------------------------------------------------------
                    .Replace("$FILE$", Path.GetFileName(dialog.FileName))
                    //--------------------------------------------------------
                    .Replace("$TARGET$", Settings.TargetEnumFromSelectedTarget().ToString())
                    //----------------------------------------------------------------
                    .Replace("$FILTER$", filter_pattern)
                    //----------------------------------------
                    .Replace("$NEWLINE$", "\n"));
                //--------------------------
                return;
            }
            // String.Equals compares exactly, so a path already in the list is reused rather than
            // added twice. The same path written in a different case, for example "C:\fw\a.hex"
            // and "C:\FW\a.hex", counts as two separate entries.
            var existing_filename = FirmwareFiles.FirstOrDefault(s => s.Equals(dialog.FileName));
            if (existing_filename == null)
                FirmwareFiles.Add(existing_filename = dialog.FileName);
            FirmwareFiles.SelectedItem = existing_filename;
        }//--------------------

        private void DownloadModeChanged(string mode)
        //--------------------------------------------
        {
            // Switches to the file list that belongs to the new mode and target pair. The previous
            // list stays in its FwFiles slot together with its entries and selection, then Start
            // is enabled again or disabled for the new pair.
            FirmwareFiles = Settings.FwFiles[Settings.ArrayIndex()];
            Settings.AdjustDependencies();
            StartButtonEnabled = Settings.ValidModeTargetCombination();
        }//-------------------------

        private void DownloadTargetChanged(string target)
        //------------------------------------------------
        {
            // Works the same way as DownloadModeChanged: the shown list and the Start button
            // follow whatever mode and target Settings now holds.
            FirmwareFiles = Settings.FwFiles[Settings.ArrayIndex()];
            Settings.AdjustDependencies();
            StartButtonEnabled = Settings.ValidModeTargetCombination();
        }//---------------------------

        private async Task CloseCommand()
        //------------------------
        {
            // OnClosing saves the settings, and the window closes only when both it and the base
            // OnClosingCancel return true.
            var result = await OnClosing(false);
            if (result) result = await OnClosingCancel();
            if (!result)
                return;
            // DialogResult can be set only on a window opened with ShowDialog, because WPF throws
            // otherwise; so a non-modal window is just closed.
            if (WindowHelper.IsModal(View)) View.DialogResult = false;
            View.Close();
        }//---------------

        private async Task CloseOkCommand()
        //----------------------------
        {
            var result = await OnClosing(false);
            if (result) result = await OnClosingCancel();
            if (!result)
                return;
            // Same steps as CloseCommand, except that a modal window reports true to its caller.
            if (WindowHelper.IsModal(View)) View.DialogResult = true;
            View.Close();
        }//-------------------

        protected override Task<bool> OnClosing(bool result)
        {
            // Saves the settings on a thread-pool thread and always agrees to close.
            return Task.Run(() =>
            {
                SaveSettings();
                return true;
            });
        }
        //------------

        private void BackCommand()
        {
            // Creates new setup pages, so the wizard starts over from the first step with Start
            // visible again.
            ContentWizardPageLeft = new FirmwarePlainUpdateControl01();
            ContentWizardPageRight = new FirmwarePlainUpdateControl02();
            StartButtonVisible = true;
            CancelButtonVisible = false;
            BackButtonVisible = false;
        }
        //----------

        private async Task StartCommand()
        //----------------------------
        {
            // The mode and target pair is checked again here, even though the Start button state
            // already depends on it.
            if (!Settings.ValidModeTargetCombination())
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_FirmwareUpdate_IllegalSelection);
                return;
            }
            // Stops before any page or connection state changes when the file does not exist, does
            // not match the target, or does not fit the connection type.
            var result = await CheckFirmwareSet();
            if (!result) return;

            StartButtonVisible = false;
            BackButtonVisible = false;
            CancelButtonVisible = true;
            ContentWizardPageLeft = null;
            ContentWizardPageRight = new FirmwarePlainUpdateControl04();
            // A new token source and disposable set are made for each run; CancelCommand cancels
            // this token and the finally block below disposes _disp.
            _cts = new CancellationTokenSource();
            _disp = new CompositeDisposable();
            JournalVm = new JournalViewModel();
            JournalVm.AddInfo(SoftwareTexts.T_FirmwareUpdate_UpdateOf.Replace("$TARGET$", "Firmware"));

            // The communication manager works on the connection's own input and output streams and
            // is disposed when the run ends.
            var cm = ImaticLegacyCommunicationManager.Create(_deviceConnection.InputStream, _deviceConnection.OutputStream, responseParsingEnabled: true, synchronizedAccess: true, "LCM");

            List<TargetUpdaterBase> targetUpdaters = null;
            // Only a serial-port connection gets an LpcUpdater; for other connections a null list
            // of target updaters is passed to the update manager.
            if (_deviceConnection is DeviceConnectionSerialPort)
                targetUpdaters = new List<TargetUpdaterBase>()
                //--------------------------------------------
                {
                    new LpcUpdater(_deviceConnection, this),
                };
            //-------------------------------------

            var fum = new LegacyFirmwareUpdateManager(facade: null,
                //----------------------------------------------------------------
                cm, _deviceConnection, targetUpdaters);
            // Journal messages are marshalled to the UI thread. Debug is shown as Info; any message
            // type other than Info, Warning, Error or Debug throws.
            fum.ToUserInterfaceLoggedObs.ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                //---------------------------------------------------------
                .Do(x =>
                //-------
                {
                    // This subscription is tied to the window's CompositeDisposable rather than to
                    // _disp, so it stays active after the run ends.
                    switch (x.MessageType)
                    {
                        case Utils.Common.Logic.Handler.MessageType.Info:
                        case Utils.Common.Logic.Handler.MessageType.Debug:
                            //-----------------------------------
                            JournalVm.AddInfo(x.Log);
                            //--------------
                            break;

                        case Utils.Common.Logic.Handler.MessageType.Warning:
                            //--------------------------------------
                            JournalVm.AddWarning(x.Log);
                            //-----------------
                            break;

                        case Utils.Common.Logic.Handler.MessageType.Error:
                            //------------------------------------
                            JournalVm.AddError(x.Log);
                            //---------------
                            break;

                        default:
                            //------------
                            throw new ArgumentOutOfRangeException();
                        //---------------------------------------
                    }
                })
                //-
                .Subscribe()
                .DisposeWith(CompositeDisposable);
            // A PIN is requested only for Bluetooth, Bluetooth LE, serial and USB connections;
            // other connection types skip the request.
            switch (_deviceConnection.DeviceConnectionInfo.ConnectionType)
            //------------------------------------------------------------
            {
                case ConnectionType.Bluetooth:
                case ConnectionType.BluetoothLE:
                case ConnectionType.Serial:
                case ConnectionType.USB:
                    //----------------------
                    var actuatorInfoService = new ImaticActuatorInfoService(PinCallback, false);
                    //-----------------------------------------------------------
                    var succeeded = false;
                    // A failure or exception is only logged and added to the journal; the update
                    // below still runs.
                    try { succeeded = await actuatorInfoService.SetActuatorPinAsync(cm); }
                    catch (Exception ex) { Log.Verbose($"!!! PIN request failed : {ex}"); }
                    if (!succeeded) JournalVm.AddError("PIN Request failed!");
                    //--------------------------------------------------------
                    break;
            }
            // The update runs on a thread-pool thread. Journal entries go through the application
            // dispatcher so that they are added on the UI thread.
            await Task.Run(async () =>
            {
                var startTick = Environment.TickCount;
                var filename = FirmwareFiles.SelectedItem;
                var actuatorTargetType = Settings.TargetEnumFromSelectedTarget();
                // Soft bootloader mode takes precedence over hard bootloader mode, and when
                // neither is checked the application firmware is written.
                var fwType = Settings.ModeBootSoftChecked ? FirmwareType.Bootloader : (Settings.ModeBootHardChecked ? FirmwareType.BootloaderHard : FirmwareType.Application);
                
                // A single file is written per run, so the counter always shows item 1 of 1.
                CurrentOperation1 = SoftwareTexts.T_FirmwareUpdate_ItemOfTotal.Replace("$ITEM$", "1").Replace("$TOTAL$", "1");
                await Application.Current.Dispatcher.BeginInvoke(new Action(() => JournalVm.AddInfo(CurrentOperation1)));
                CurrentOperation2 = SoftwareTexts.T_FirmwareUpdate_UpdateOf.Replace("$TARGET$", $"{actuatorTargetType} - {fwType}: {filename}");
                // CheckFirmwareSet has already confirmed that the file exists, so its timestamp
                // and size can be read for the third status line.
                var fileInfo = new FileInfo(filename);
                CurrentOperation3 = $"{fileInfo.LastWriteTime} - {fileInfo.Length} bytes";
                await Application.Current.Dispatcher.BeginInvoke(new Action(() => JournalVm.AddInfo(CurrentOperation2)));

                // The download is simulated only in debug, dev or test builds, and only when the
                // checkbox is ticked.
                var simulateDownload = ApplicationInfo.IsDebugDevOrTestVersion && SimulateDownloadChecked;
                // Aktualisiere die Firmware
                var updateProgressObs = fum.Update(filename, actuatorTargetType, fwType, _cts.Token, simulateDownload);
                // Progress is sampled every 250 ms before it is moved to the main thread, so the
                // progress bar is updated at most four times per second. The empty error handler
                // keeps failures away from this subscription; the awaited sequence below reports
                // them instead.
                updateProgressObs
                    .Sample(TimeSpan.FromMilliseconds(250))
                    .ObserveOn(Alrinia.Client.Modules.Utils.Common.Logic.Rx.MainThreadHelper.MainThreadScheduler)
                    .Subscribe(x =>
                    {
                        // Example: after 10000 ms at progress 0.25 the text reads "25 % - 10 s /
                        // 40 s". The elapsed time is 10000 / 1000 = 10 s, and the estimated total
                        // is 10000 / 0.25 / 1000 = 40 s. Below 2 % no total is extrapolated and "-
                        // s" is shown instead.
                        var passedTime = Environment.TickCount - startTick;
                        if (x.Progress < 0.02)
                            ProgressbarText = $"{x.Progress * 100:N0} % - {passedTime / 1000:N0} s / - s";
                        else if (x.Progress < 1)
                            ProgressbarText = $"{x.Progress * 100:N0} % - {passedTime / 1000:N0} s / {passedTime / x.Progress / 1000:N0} s";
                        else
                            ProgressbarText = $"100 % - {passedTime / 1000:N0} s / {passedTime / 1000:N0} s";
                        // Progress arrives as a fraction from 0 to 1 and is scaled to percent for
                        // the progress bar.
                        ProgressbarValue = x.Progress * 100;
                    }, e => { }, () => { })
                    .DisposeWith(_disp);
                try
                {
                    // The start tick is taken again just before the update is awaited, so the
                    // elapsed time shown counts from the actual start of the update.
                    startTick = Environment.TickCount;
                    Log.Verbose("*** Start Firmware update: " + filename);
                    // Awaiting the observable finishes when the sequence completes. It rethrows
                    // the sequence's error, so a cancellation through _cts ends up in the
                    // OperationCanceledException branch and any other error in the general branch.
                    await updateProgressObs;
                    Log.Verbose("*** Finished Firmware update");
                    await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        JournalVm.AddInfo(SoftwareTexts.T_FirmwareUpdate_Finished)));
                }
                catch (OperationCanceledException)
                {
                    Log.Verbose("!!! Firmware update canceled by user");
                    await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        JournalVm.AddError(SoftwareTexts.T_FirmwareUpdate_Canceled)));
                }
                catch (Exception e)
                {
                    Log.Verbose($"!!! Firmware update failed : {e}");
                    await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        JournalVm.AddError(SoftwareTexts.T_FirmwareUpdate_Failed)));
                }
                finally
                {
                    // Runs whether the update finishes, is cancelled or fails. It releases the
                    // progress subscription, the communication manager and the update manager, and
                    // clears the busy state that CancelCommand set.
                    _disp.Dispose();
                    cm.Dispose();
                    fum.Dispose();
                    IsBusy = false;
                    BusyMessage = null;
                }
            });
            // Afterwards only Back stays visible, so another run has to start from the setup
            // pages.
            StartButtonVisible = false;
            CancelButtonVisible = false;
            BackButtonVisible = true;
            IsBusy = false;
        }//------------

        /// <summary>
        /// Shows the PIN dialog modally over the main view. Closing it without confirming returns
        /// null instead of a PIN.
        /// </summary>
        private Task<string> PinCallback()
        //--------------------------------
        {
            var pinInputWindow=new PinInput.PinInputWindow();
            var pinInputViewModel = new PinInputViewModel();
            var result=WindowHelper.ShowWindowModal(MainViewModelBase.MainView, pinInputWindow, pinInputViewModel, "");
            if (!result)
                return Task.FromResult<string>(null);
            // A fixed suffix is appended to the entered PIN before it is handed to the actuator
            // info service.
            return Task.FromResult(pinInputViewModel.PinEntered + "1964");
        }
        //----------

        private async Task<bool> CheckFirmwareSet()
        //------------------------------------------
        {
            // Uses the same selected file that the update will later write.
            var filename = FirmwareFiles.SelectedItem;
            var nameWithoutPath = Path.GetFileName(filename);                        

            if (!File.Exists(filename))
            //-------------------------
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_FirmwareUpdate_FileNotFound.Replace("$FILENAME$", filename));
                //-------------------------------------------------------------------
                return false;
            }
            var actuatorTargetType = Settings.TargetEnumFromSelectedTarget();
            var isBootLoader = Settings.ModeBootHardChecked || Settings.ModeBootSoftChecked;
            var filterPattern = FirmwareUpdateRequisites.GetFileNameFilter(actuatorTargetType, isBootLoader);
            var fileExtension = FirmwareUpdateRequisites.GetFileExtension(actuatorTargetType);            
            // The target pattern is compared without regard to case. The extension is compared
            // exactly as GetFileExtension returns it against the upper-cased name, so only an
            // upper-case extension value can match.
            if (!filename.ToUpper().Contains(filterPattern.ToUpper()) || !filename.ToUpper().Contains(fileExtension))
            //--------------------------------------------------
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_FirmwareUpdate_FileNameMismatch
                    //---------------------------------------------------------------
                    .Replace("$FILE$", Path.GetFileName(filename))
                    //-----------------------------------------------------
                    .Replace("$TARGET$", $"{actuatorTargetType} - {(isBootLoader ? "Bootloader" : "Firmware")}")
                    //------------------------------------------------------------------------------
                    .Replace("$FILTER$", filterPattern)
                    //----------------------------------------
                    .Replace("$NEWLINE$", "\n"));
                //--------------------------
                return false;
            }

            // For this target type, the file name must also carry a revision number that fits the
            // connection type.
            if(actuatorTargetType == ImaticDeviceType.Pridatra)
            {
                var pattern = @"(.{4,})_(\d{1,2})_(\d{1,2})_(\d{4}\D?)_([\da-fA-F]{4})";
                int bleRevison = 0;
                // The revision is the second captured group. Example: "Dev_02_05_1234_ABCD" yields
                // revision 2, which is accepted over classic Bluetooth and rejected over Bluetooth
                // LE.
                MatchCollection matches = Regex.Matches(nameWithoutPath, pattern, RegexOptions.Multiline);

                //0 = "MFDrive_04_09_2128D_DE83"
                //1 = "MFDrive"
                //2 = "04"
                //3 = "09"
                //4 = "2128D"
                //5 = "DE83"
                if (matches.Count<1 || matches[0].Groups.Count < 5 || !int.TryParse(matches[0].Groups[2].Value, out bleRevison))
                {
                    MessageBoxEx.ShowError(Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra.SoftwareTextsPridatra.T_FirmwareUpdate_RegExNoMatch
                        .Replace("$FILE$", Path.GetFileName(filename))
                        .Replace("$TARGET$", $"{actuatorTargetType} - {(isBootLoader ? "Bootloader" : "Firmware")}")
                        .Replace("$NEWLINE$", "\n"));
                    return false;              
                }
                // Over Bluetooth LE, only files with a revision of 3 or higher are allowed.
                if (_deviceConnection.DeviceConnectionInfo.ConnectionType.IsBluetoothLE() && bleRevison<3)
                {
                    MessageBoxEx.ShowError(Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra.SoftwareTextsPridatra.T_FirmwareUpdate_BLEFirmwareIncompatible
                        .Replace("$NEWLINE$", "\n"));
                    return false;
                }
                // Over classic Bluetooth, only files with a revision below 3 are allowed. Other
                // connection types pass without a revision check.
                if (_deviceConnection.DeviceConnectionInfo.ConnectionType.IsBluetoothClassic() && bleRevison >= 3)
                {
                    MessageBoxEx.ShowError(Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra.SoftwareTextsPridatra.T_FirmwareUpdate_BLEFirmwareIncompatible
                        .Replace("$NEWLINE$", "\n"));
                    return false;
                }                
            }

            return true;
        }//--------------------

        private void CancelCommand()
        //--------------------------
        {
            // Nothing happens unless the user answers Yes; No is the default answer.
            if (MessageBoxEx.ShowQuestion(SoftwareTexts.T_FirmwareUpdate_CancelQuestion, "", MessageBoxResult.No) != MessageBoxResult.Yes)
                return;
            IsBusy = true;
            BusyMessage = SoftwareTexts.T_OperationIsBeingCanceled;
            // The update manager watches this token, and the run reports the cancellation in the
            // journal and then clears the busy state in its finally block.
            _cts.Cancel();
        }//--------------

        /// <summary>
        /// Called by an updater through IFirmwareUpdateUserAction while the update runs on a worker
        /// thread.
        /// </summary>
        public async Task<bool> PromptUserAsync(string message)
        //-----------------------------------------------------
        {
            bool result=false;
            // The message box is shown on the dispatcher captured in the constructor, and awaiting
            // the dispatcher operation holds the caller until the box is closed.
            await _dispatcher.BeginInvoke(new Action(() =>
            {
                // Show a message box to prompt the user
                MessageBoxEx.ShowInfo(View, message);
                result=true;
            }));
            // Returns true once the message box has been shown and closed.
            return result;
        }//--------------

        #endregion  Interface Event Handling
    }
}
