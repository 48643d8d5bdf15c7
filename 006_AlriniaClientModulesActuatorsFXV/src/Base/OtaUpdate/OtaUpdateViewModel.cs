/*
 * Runs an over-the-air firmware update of a Bluetooth LE device from a user-chosen .GBL file,
 * showing progress and a journal log. The constructor accepts only a SiLabs UWP LE connection and
 * loads the last file name and transfer mode from a key-value config file, which is saved again
 * when the window closes. Start checks the file, writes a begin byte to the OTA control stream,
 * sends the file in MTU-sized chunks over the OTA data stream, then writes an end byte. A shared
 * cancellation token source lets Cancel stop the transfer, and the dialog result becomes true only
 * after the end byte is written.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FirmwareUpdate.GblFile;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Connection.LowEnergy.IO;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Microsoft.Win32;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.OtaUpdate
{
    public class OtaUpdateViewModel: BaseWindowViewModel
    {
        private const string CgfFileName = "OtaFirmwareUpdate.conf";

        /// <summary>
        /// Single-byte commands written to the OTA control stream, before and after the file data.
        /// </summary>
        private const byte SL_BT_APP_OTA_DFU_BEGIN_PROGRESS = 0x00;
        private const byte SL_BT_APP_OTA_DFU_END_PROGRESS = 0x03;
        private const byte SL_BT_APP_OTA_DFU_CLOSE_CONNECTION = 0x04;

        private DeviceConnectionBluetoothUwpLeSiLabs _deviceConnection;
        private readonly KeyValueFileProvider _cfg;
        
        /// <summary>
        /// Created fresh on each Start and read by CancelCommand, which does nothing if Start has
        /// not run yet.
        /// </summary>
        private CancellationTokenSource _cts;

        #region Fields  

        [Reactive]
        public GridLength SplitterHeight { get; set; }

        [Reactive]
        public bool StartButtonVisible { get; set; }
        [Reactive]
        public bool CancelButtonVisible { get; set; }

        [Reactive]
        public double ProgressbarValue { get; set; }
        
        [Reactive]
        public bool ModeReliableChecked { get; set; }

        [Reactive]
        public bool ModeSpeedChecked { get; set; }

        [Localizable(false)]
        [Reactive]
        public string ProgressbarText { get; set; }

        /// <summary>
        /// Set to true only after the end command is written. CloseCommand passes it to the
        /// window's DialogResult.
        /// </summary>
        private bool _dialogResult;
        #endregion Fields

        #region Constructors and Destructor  

        public OtaUpdateViewModel(IDeviceConnection deviceConnection)
        {
            if (deviceConnection == null)
                throw new ArgumentNullException(nameof(deviceConnection));

            // The OTA control and data streams exist only on this connection type, so any other
            // connection fails here.
            if (!(deviceConnection is DeviceConnectionBluetoothUwpLeSiLabs))
                throw new ArgumentException("Device connection does not support OTA: deviceConnection");

            _deviceConnection = (DeviceConnectionBluetoothUwpLeSiLabs)deviceConnection;

            JournalVm = new ViewTemplates.FX.View.UserControls.Journal.JournalViewModel();
            
            StartButtonVisible = true;
            CancelButtonVisible = false;

            // Settings file in the roaming configs folder. LoadSettings reads it and SaveSettings
            // writes it.
            _cfg = new KeyValueFileProvider(Path.Combine(SpecialFolders.RoamingConfigsPath, CgfFileName));

            LoadSettings();
        }
        #endregion Constructors and Destructor  

        #region Properties  
        /// <summary>
        /// Journal view model.
        /// </summary>
        private ViewTemplates.FX.View.UserControls.Journal.JournalViewModel _journalVm;
        public ViewTemplates.FX.View.UserControls.Journal.JournalViewModel JournalVm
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
        #endregion Properties  

        #region Statuscommands

        private ReactiveUI.ReactiveCommand<RxVoid, RxVoid> _browseFirmwareFileCmd;
        
        /// <summary>
        /// The command is created on first access and reused after that.
        /// </summary>
        public ICommand BrowseFirmwareFileCmd => _browseFirmwareFileCmd ?? (_browseFirmwareFileCmd = ReactiveCommand.Create(BrowseFirmwareFile));
        
        [Reactive]
        public string FirmwareFileName { get; set; }  
        
        private void BrowseFirmwareFile()
        {
            var o = new OpenFileDialog
            {
                Filter = "OTA Firmware Files(*.GBL)|*.GBL",
                CheckFileExists = true
            };

            // Pre-fills the dialog with the current file and opens it in that file's folder. If
            // the dialog is cancelled, FirmwareFileName keeps its old value.
            o.FileName = FirmwareFileName;
            if (!string.IsNullOrEmpty(o.FileName))
                o.InitialDirectory = Path.GetDirectoryName(o.FileName) ?? string.Empty;

            if (o.ShowDialog() != true)
                return;

            FirmwareFileName = o.FileName;
        }

        private ReactiveUI.ReactiveCommand<RxVoid, RxVoid> _closeCmd;
        
        public ICommand CloseCmd => _closeCmd ?? (_closeCmd = ReactiveCommand.CreateFromTask(CloseCommand));

        private async Task CloseCommand()
        {
            // The window closes only if both closing checks return true.
            var result = await OnClosing(false);
            if (result)
                result = await OnClosingCancel();

            if (result)
            {
                View.DialogResult = _dialogResult;
                View.Close();
            }
        }

        private void LoadSettings()
        {
            FirmwareFileName = _cfg.File.StringOrDefault("OtaFileName", "");
            // Speed mode is stored as "1". Any other value, or a missing key, selects reliable
            // mode, so exactly one of the two modes is checked.
            ModeSpeedChecked = _cfg.File.StringOrDefault("OtaSpeedMode", "0").Equals("1");
            ModeReliableChecked = !ModeSpeedChecked;
        }

        private void SaveSettings()
        {
            _cfg.Save("OtaFileName", FirmwareFileName);
            _cfg.Save("OtaSpeedMode", ModeSpeedChecked ? "1" : "0");
        }

        protected override async Task<bool> OnClosing(bool result)
        {
            // Saves the settings on a worker thread. Always returns true, so closing is never
            // blocked at this step.
            await Task.Run(() =>
            {
                SaveSettings();

                return true;
            });

            return true;
        }

        private ReactiveUI.ReactiveCommand<RxVoid, RxVoid> _startCmd;
        public ICommand StartCmd => _startCmd ?? (_startCmd = ReactiveCommand.CreateFromTask(StartCommand));

        private async Task StartCommand()
        {
            JournalVm?.Items.Clear();

            if (!File.Exists(FirmwareFileName))
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_FirmwareUpdate_FileNotFound.Replace("$FILENAME$", FirmwareFileName));
                return;
            }

            // Any error code other than None stops the update before anything is sent to the
            // device.
            var valid = GblFileValidator.IsValid(FirmwareFileName);
            if (valid != GblFileErrorCode.None)
            {
                var description = "-//-";

                MessageBoxEx.ShowError(SoftwareTexts.T_FirmwareFileInvalid
                    .Replace("$NEWLINE$","\n")
                    .Replace("$ERRCODE$",$"{valid}")
                    .Replace("$DESCRIPTION$",description));
                return;
            }

            // A new token source for each run, so a cancel from an earlier run does not carry
            // over.
            _cts = new CancellationTokenSource();

            StartButtonVisible = false;
            CancelButtonVisible = true;

            try
            {
            await Task.Run(async () =>
            {
                // Journal entries are added through the UI dispatcher because this block runs on a
                // worker thread.
                await Application.Current.Dispatcher.BeginInvoke(() => JournalVm?.AddInfo("Starting Ota Firmware Update..."));

                await Application.Current.Dispatcher.BeginInvoke(() => JournalVm?.AddInfo("Writing start command"));
                // The begin command is written without the token, so it cannot be cancelled.
                await _deviceConnection.OtaControlStream.WriteAsync(new byte[] { SL_BT_APP_OTA_DFU_BEGIN_PROGRESS }, 0, 1);

                await Application.Current.Dispatcher.BeginInvoke(() => JournalVm?.AddInfo("Transmitting file..."));

                var startTick = Environment.TickCount;
                // The first progress refresh is due 500 ms after the start.
                var updateTick = startTick + 500;
                var rawData = File.ReadAllBytes(FirmwareFileName);

                var totalSize = rawData.Length;
                var size = 0;
                
                // The chunk size is the stream's MTU. The write mode follows the option the user
                // selected: speed mode writes without response, reliable mode writes with
                // response.
                var mtuSize = ((OutputStreamBluetoothLe) _deviceConnection.OtaDataStream).MtuSize();

                ((OutputStreamBluetoothLe) _deviceConnection.OtaDataStream).DataWriter.SetMode(
                    ModeSpeedChecked
                        ? DeviceWriterMode.WriteWithoutResponse
                        : DeviceWriterMode.WriteWithResponse);

                // Cancellation is checked before each chunk. A cancel during a write makes
                // WriteAsync throw instead of finishing the loop.
                while (size < totalSize && !_cts.IsCancellationRequested)
                {
                    // The last chunk takes whatever is left. For example, 1000 bytes with an MTU
                    // of 244 are sent as 244, 244, 244, 244 and 24.
                    var chunkSize = (totalSize - size) > mtuSize ? mtuSize : (totalSize - size);

                    await _deviceConnection.OtaDataStream.WriteAsync(rawData, size, chunkSize, _cts.Token);
                    size += chunkSize; 

                    // Also refreshes on the final chunk, so the display reaches 100 %.
                    if (Environment.TickCount > updateTick || size >= totalSize)
                    {
                        // The deadline moves by a fixed 500 ms instead of from the current tick.
                        // After a slow write it can trigger on several chunks in a row until it
                        // catches up.
                        updateTick += 500;

                        var duration = Environment.TickCount - startTick;
                        var progress = (float)size / totalSize;

                        // The estimated total time is elapsed time divided by progress. For
                        // example, 25 % done after 2000 ms gives "25 % - 2 s / 8 s". Elapsed
                        // seconds use integer division.
                        ProgressbarText = $"{progress * 100:N0} % - {duration / 1000:N0} s / {duration / progress / 1000:N0} s";
                        ProgressbarValue = progress * 100;
                    }
                }

                // When cancelled, the end command is skipped and _dialogResult stays false.
                if (_cts.IsCancellationRequested)
                    return;

                await Application.Current.Dispatcher.BeginInvoke(() => JournalVm?.AddInfo("Writing finish command"));
                await _deviceConnection.OtaControlStream.WriteAsync(new byte[] { SL_BT_APP_OTA_DFU_END_PROGRESS }, 0, 1, _cts.Token);

                _dialogResult = true;
            });
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Other failures, such as write or file errors, are logged to the journal instead
                // of being shown in a message box.
                JournalVm?.AddError(ex.Message);
            }

            // The info message appears only after a run that completed and wrote the end command.
            if (_dialogResult)
                MessageBoxEx.ShowInfo(Application.Current.MainWindow, SoftwareTexts.T_OtaFirmwareMessage.Replace("$NEWLINE$","\n"));

            CancelButtonVisible = false;
            StartButtonVisible = true;
        }

        private void CancelCommand()
        {
            // Cancels only after the user answers Yes. No is the default answer.
            if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTexts.T_FirmwareUpdate_CancelQuestion, "",							MessageBoxResult.No, MessageBoxImage.Question, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            // Only signals the token. The transfer loop in StartCommand notices it and stops.
            _cts?.Cancel();
        }

        private ReactiveUI.ReactiveCommand<RxVoid, RxVoid> _cancelCmd;
        
        public ICommand CancelCmd => _cancelCmd ?? (_cancelCmd = ReactiveCommand.Create(CancelCommand));  
        #endregion Statuscommands
    }
}
