/*
 * Runs a diagnostic of a connected device's file system and shows the result as a text log. The
 * dialog code-behind only keeps its log TextBox scrolled to the end. The view model offers two
 * commands that run Check, with or without an extended read of every file, and both are enabled
 * only while the device is ready and no check is running. Check lists the root and five fixed
 * directories in turn and stops at the first failed listing or missing required file.
 * CheckResultText is built from Check's own appends plus the lines GetDirResult raises through
 * CheckResultAdded. The extended check reads each file with a one-second timeout and uses the
 * service's progress event to report the bytes received before a timeout.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using FileInfo = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Objects.FileInfo;
using CDT2DeviceProductType = Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType;

namespace Alrinia.FX.App.CDT2.Ui.FileSystemCheck
{
    public partial class FileSystemCheckDialog : CDT2WindowBase
    {
        public FileSystemCheckDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Scrolls on every text change so the newest log lines stay visible while a check appends
        /// to them.
        /// </summary>
        private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            (sender as TextBox)?.ScrollToEnd();
        }
    }

    [Localizable(false)]
    public class FileSystemCheckDialogViewModel : BaseWindowViewModel
    {
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        private readonly RenlanixService _renlanixService;

        public RelayCommand ExecuteFileSystemCheckCommand { get; }
        public RelayCommand ExecuteExtendedFileSystemCheckCommand { get; }
        public RelayCommand CopyToClipboardCommand { get; }

        private const string LogFilesDevicePath = "LOGFILES";
        private const string SettingsDevicePath = "SETTINGS";
        private const string ImagesDevicePath = "IMAGES";
        private const string PardefaDevicePath = "PARDEFA";
        private const string ParworkDevicePath = "PARWORK";

        private const string EventLogFileName = "EPROT.CDP";
        private const string BdatIdatBinFileName = "BDATIDAT.BIN";
        private const string PrmIdatBinFileName = "PRMIDAT.BIN";
        private const string RuleSetsBinFileName = "RULESETS.BIN";
        private const string PdDefsBinFileName = "PDDEFS.BIN";
        private const string VersInfoFileName = "VERSINFO.TXT";
        private const string PrmDatBinFileName = "PRMDAT.BIN";
        private const string BdatDatBinFileName = "BDATDAT.BIN";
        private const string ZNumberFileNameBeginning = "Z047463B.";

        /// <summary>
        /// Last byte count reported by the service's ReadFileInProgress event. It is reset before
        /// each extended read so that a timed-out read reports only the bytes of that file.
        /// </summary>
        private uint _receivedBytes;

        public FileSystemCheckDialogViewModel(PhysicalDeviceViewModel physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            _renlanixService = physicalDeviceViewModel.RenlanixService;
            // Paired with the unsubscription in OnViewClosed, so the service's event no longer
            // references this view model after the dialog closes.
            _renlanixService.ReadFileInProgress += RenlanixServiceOnReadFileInProgress;

            // Both check commands share this condition, so neither can start while IsBusy is true
            // from a running check.
            ExecuteFileSystemCheckCommand = new RelayCommand(ExecuteFileSystemCheck, () => { return _physicalDeviceViewModel.IsReady && IsBusy == false; });
            ExecuteExtendedFileSystemCheckCommand = new RelayCommand(ExecuteExtendedFileSystemCheck, () => { return _physicalDeviceViewModel.IsReady && IsBusy == false; });
            // Copying needs some log text and no running check, so a half-written log cannot be
            // copied.
            CopyToClipboardCommand = new RelayCommand(CopyToClipboard, () => { return !String.IsNullOrEmpty(CheckResultText) && IsBusy == false; });

            // Routes GetDirResult's lines into the same text as Check's direct appends, so the log
            // keeps call order.
            CheckResultAdded += OnCheckResultAdded;
        }

        protected override void OnViewClosed()
        {
            CheckResultAdded -= OnCheckResultAdded;
            _renlanixService.ReadFileInProgress -= RenlanixServiceOnReadFileInProgress;
        }

        private void RenlanixServiceOnReadFileInProgress(object sender, ReadFileProgressEventArgs e)
        {
            _receivedBytes = e.ReceivedBytes;
        }

        private void OnCheckResultAdded(object sender, string s)
        {
            CheckResultText += s;
        }

        /// <summary>
        /// Error is null while the check runs, then it becomes true or false from the result;
        /// IsBusy re-enables the commands afterwards.
        /// </summary>
        private async void ExecuteFileSystemCheck()
        {
            Error = null;
            IsBusy = true;
            var result = await Check(false);
            Error = !result.Success;
            IsBusy = false;
        }

        private async void ExecuteExtendedFileSystemCheck()
        {
            Error = null;
            IsBusy = true;
            var result = await Check(true);
            Error = !result.Success;
            IsBusy = false;
        }

        /// <summary>
        /// Copies the whole accumulated log, including directory listings and any extended-read
        /// lines.
        /// </summary>
        private void CopyToClipboard()
        {
            ClipboardHelper.SetDataObject(CheckResultText, View);
        }

        private string _checkResultText;

        public string CheckResultText
        {
            get => _checkResultText;
            set => Set(() => CheckResultText, ref _checkResultText, value);
        }

        /// <summary>
        /// Three states: null means no finished result, true means the last check failed, and false
        /// means it passed.
        /// </summary>
        private bool? _error;

        public bool? Error
        {
            get => _error;
            set => Set(() => Error, ref _error, value);
        }

        /// <summary>
        /// Success is set to true only at the end; every early return leaves it as constructed and
        /// puts the log so far into CheckDetails.
        /// </summary>
        private async Task<FileSystemCheckResult> Check(bool extendedCheck)
        {
            // Clears the previous run's log, then writes a header with model, serial number and
            // firmware version before any device access.
            CheckResultText = string.Empty;
            FileSystemCheckResult result = new FileSystemCheckResult();
            CheckResultText += $@"Model: {_renlanixService.DeviceProductTypeName}" + "\n";
            CheckResultText += $@"Serial No.: {_physicalDeviceViewModel.SerialNumber}" + "\n";
            CheckResultText += $@"FW-Version: {_physicalDeviceViewModel.FirmwareVersion}" + "\n";
            CheckResultText += $@"File System Check starting..." + "\n";

            // An empty path lists the device's root directory.
            var dirInfoResult = await _renlanixService.ReadDirectoryInfoAsync("", false);
            // GetDirResult returns false for a null listing or an exception during an extended
            // read, and has already logged why.
            if (!await GetDirResult(string.Empty, dirInfoResult, extendedCheck))
            {
                result.CheckDetails = CheckResultText;
                return result;
            }

            // The comparison is an exact, case-sensitive match on the entry name, so a file named
            // in a different case counts as missing.
            if (dirInfoResult.DirectoryInfo.DirectoryObjects.All(x => x.Name != VersInfoFileName))
            {
                CheckResultText += "ERROR: 'VERSINFO.TXT' not found in root dir." + "\n";
                result.CheckDetails = CheckResultText;
                return result;
            }
            CheckResultText += $@"'VERSINFO.TXT' found in root dir." + "\n";

            dirInfoResult = await _renlanixService.ReadDirectoryInfoAsync(ImagesDevicePath, false);
            if (!await GetDirResult(ImagesDevicePath, dirInfoResult, extendedCheck))
            {
                result.CheckDetails = CheckResultText;
                return result;
            }

            // The file with this name prefix is required only for the Actuator product type; for
            // other product types this check is skipped.
            if (_physicalDeviceViewModel.ProductType == CDT2DeviceProductType.Actuator)
            {
                if (!dirInfoResult.DirectoryInfo.DirectoryObjects.Any(x => x.Name.StartsWith(ZNumberFileNameBeginning)))
                {
                    CheckResultText += $@"ERROR: No file beginning with '{ZNumberFileNameBeginning}' found in dir '{ImagesDevicePath}'." + "\n";
                    result.CheckDetails = CheckResultText;
                    return result;
                }
            }
            CheckResultText += $@"File beginning with '{ZNumberFileNameBeginning}' found in dir '{ImagesDevicePath}'." + "\n";

            dirInfoResult = await _renlanixService.ReadDirectoryInfoAsync(LogFilesDevicePath, false);
            if (!await GetDirResult(LogFilesDevicePath, dirInfoResult, extendedCheck))
            {
                result.CheckDetails = CheckResultText;
                return result;
            }

            // The event log file must be in LOGFILES; LOGFILES is read only after IMAGES passed.
            if (dirInfoResult.DirectoryInfo.DirectoryObjects.All(x => x.Name != EventLogFileName))
            {
                CheckResultText += $@"ERROR: '{EventLogFileName}' not found in dir '{LogFilesDevicePath}'." + "\n";
                result.CheckDetails = CheckResultText;
                return result;
            }
            CheckResultText += $@"'{EventLogFileName}' found in dir '{LogFilesDevicePath}'." + "\n";

            dirInfoResult = await _renlanixService.ReadDirectoryInfoAsync(PardefaDevicePath, false);
            if (!await GetDirResult(PardefaDevicePath, dirInfoResult, extendedCheck))
            {
                result.CheckDetails = CheckResultText;
                return result;
            }

            // PARDEFA must contain both files; the first one missing ends the check and the second
            // is not looked for.
            if (dirInfoResult.DirectoryInfo.DirectoryObjects.All(x => x.Name != BdatIdatBinFileName))
            {
                CheckResultText += $@"ERROR: '{BdatIdatBinFileName}' not found in dir '{PardefaDevicePath}'." + "\n";
                result.CheckDetails = CheckResultText;
                return result;
            }
            CheckResultText += $@"'{BdatIdatBinFileName}' found in dir '{PardefaDevicePath}'." + "\n";
            if (dirInfoResult.DirectoryInfo.DirectoryObjects.All(x => x.Name != PrmIdatBinFileName))
            {
                CheckResultText += "ERROR: 'PRMIDAT.BIN' not found in dir 'PARDEFA'.\n";
                result.CheckDetails = CheckResultText;
                return result;
            }
            CheckResultText += $@"'{PrmIdatBinFileName}' found in dir '{PardefaDevicePath}'." + "\n";

            dirInfoResult = await _renlanixService.ReadDirectoryInfoAsync(ParworkDevicePath, false);
            if (!await GetDirResult(ParworkDevicePath, dirInfoResult, extendedCheck))
            {
                result.CheckDetails = CheckResultText;
                return result;
            }

            // PARWORK needs two files, checked in the same first-miss-stops order as PARDEFA.
            if (dirInfoResult.DirectoryInfo.DirectoryObjects.All(x => x.Name != PrmDatBinFileName))
            {
                CheckResultText += $@"ERROR: '{PrmDatBinFileName}' not found in dir '{ParworkDevicePath}'." + "\n";
                result.CheckDetails = CheckResultText;
                return result;
            }
            CheckResultText += $@"'{PrmDatBinFileName}' found in dir '{ParworkDevicePath}'." + "\n";
            if (dirInfoResult.DirectoryInfo.DirectoryObjects.All(x => x.Name != BdatDatBinFileName))
            {
                CheckResultText += $@"ERROR: '{BdatDatBinFileName}' not found in dir '{ParworkDevicePath}'." + "\n";
                result.CheckDetails = CheckResultText;
                return result;
            }
            CheckResultText += $@"'{BdatDatBinFileName}' found in dir '{ParworkDevicePath}'." + "\n";

            dirInfoResult = await _renlanixService.ReadDirectoryInfoAsync(SettingsDevicePath, false);
            if (!await GetDirResult(SettingsDevicePath, dirInfoResult, extendedCheck))
            {
                result.CheckDetails = CheckResultText;
                return result;
            }

            // SETTINGS is the last directory, and its two files are checked the same way.
            if (dirInfoResult.DirectoryInfo.DirectoryObjects.All(x => x.Name != RuleSetsBinFileName))
            {
                CheckResultText += $@"ERROR: '{RuleSetsBinFileName}' not found in dir '{SettingsDevicePath}'." + "\n";
                result.CheckDetails = CheckResultText;
                return result;
            }
            CheckResultText += $@"'{RuleSetsBinFileName}' found in dir '{SettingsDevicePath}'." + "\n";
            if (dirInfoResult.DirectoryInfo.DirectoryObjects.All(x => x.Name != PdDefsBinFileName))
            {
                CheckResultText += $@"ERROR: '{PdDefsBinFileName}' not found in dir '{SettingsDevicePath}'.";
                result.CheckDetails = CheckResultText;
                return result;
            }
            CheckResultText += $@"'{PdDefsBinFileName}' found in dir '{SettingsDevicePath}'." + "\n";

            // Reached only after all six listings succeeded and every required file was found.
            result.CheckDetails = CheckResultText;
            result.Success = true;
            return result;
        }

        private event EventHandler<string> CheckResultAdded;

        /// <summary>
        /// Logs the item count and every entry of one listing, and for an extended check reads each
        /// file. It returns false only for a null listing or an exception during a read; a read
        /// that times out is logged and does not fail the check.
        /// </summary>
        private async Task<bool> GetDirResult(string path, AppResponseGetFolderListining dirInfoResult, bool extendedCheck)
        {
            if (dirInfoResult.DirectoryInfo == null)
            {
                InvokeCheckResultAdded($@"ERROR: DirInfo result for path '{path}' is NULL." + "\n");
                return false;
            }

            InvokeCheckResultAdded($"DirInfo result for path '{path}':\n");
            InvokeCheckResultAdded($"{dirInfoResult.DirectoryInfo.DirectoryObjects.Count} Items found.\n");

            // Builds device paths with a leading backslash: "LOGFILES" becomes "\LOGFILES", so its
            // event log reads as "\LOGFILES\EPROT.CDP". The root stays empty, giving
            // "\VERSINFO.TXT".
            if (!String.IsNullOrEmpty(path))
            {
                path = @"\" + path;
            }

            foreach (var directoryObjectInfo in dirInfoResult.DirectoryInfo.DirectoryObjects)
            {
                // Only files are read; directories are just logged, and entries of any other type
                // are skipped without a log line.
                if (directoryObjectInfo.Type == DirectoryObjectInfoType.File)
                {
                    InvokeCheckResultAdded($"Type: {directoryObjectInfo.Type} Name: {directoryObjectInfo.Name} Size: {directoryObjectInfo.Size}\n");

                    if (extendedCheck)
                    {
                        // A new token source for each file gives every read its own 1000 ms
                        // budget.
                        var cts = new CancellationTokenSource();
                        try
                        {
                            const int timeout = 1000;
                            var filePath = path + @"\" + directoryObjectInfo.Name;
                            cts.CancelAfter(timeout);
                            _receivedBytes = 0;
                            var fileResult = await _renlanixService.ReadFileAsync(filePath, cts.Token, 0);
                            // Checking the token after the await tells a timeout apart from a
                            // finished read. It then reports the bytes counted by the progress
                            // event, and the loop goes on to the next file instead of failing.
                            if (cts.IsCancellationRequested)
                            {
                                InvokeCheckResultAdded($"Transmission cancelled after {timeout} ms\n");
                                InvokeCheckResultAdded($"{filePath}; IsCancelled: {fileResult.IsCancelled}; SizeRead: {_receivedBytes}\n");
                                continue;
                            }
                            // If Data is null, the interpolation prints nothing for SizeRead.
                            InvokeCheckResultAdded($"{filePath}; IsCancelled: {fileResult.IsCancelled}; SizeRead: {fileResult.Data?.Length}\n");
                        }
                        catch (Exception e)
                        {
                            // Any exception during a read ends this listing with false, which
                            // makes Check stop with its current log.
                            InvokeCheckResultAdded($"ERROR: {e.Message}\n");
                            return false;
                        }
                    }
                }
                else if (directoryObjectInfo.Type == DirectoryObjectInfoType.Directory)
                {
                    InvokeCheckResultAdded($"Type: {directoryObjectInfo.Type} Name: {directoryObjectInfo.Name}\n");
                }
            }

            return true;
        }

        /// <summary>
        /// Raising this event appends the text to CheckResultText through OnCheckResultAdded.
        /// </summary>
        private void InvokeCheckResultAdded(string e)
        {
            CheckResultAdded?.Invoke(this, e);
        }
    }
}
