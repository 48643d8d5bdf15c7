using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.Parameterization
{
    /// <summary>
    /// Parameter download: loads a parameter file into the connected actuator's parameter set and
    /// writes every parameter whose value differs from the device to the actuator. The device key
    /// is written only when Settings.OverwriteDeviceKeyChecked is set. OK starts the download.
    /// </summary>
    public class ParameterDownloadWindowViewModel : BaseWindowViewModel
    {
        private const string FilePathKey = "ParameterDownload";

        /// <summary>
        /// Parameter id of the device key; writing it restarts the actuator.
        /// </summary>
        private const string DeviceKeyId = "PARAM_93B5DA67-CCA5-4075-A65B-F79179869359";

        /// <summary>
        /// Operation-mode switch value in which parameters may be written.
        /// </summary>
        private const uint OperationModeOff = 2u;

        private readonly ImaticDataDefinitionService _dataDefinitionService;
        private string _fileName;
        private ReactiveCommand<RxVoid, RxVoid> _browseFileCmd;

        public ParameterDownloadWindowViewModel(ActuatorViewModel actuatorViewModel)
        {
            ActuatorViewModel = actuatorViewModel;
            _dataDefinitionService = (ImaticDataDefinitionService)actuatorViewModel.DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject().Value;
            Settings = new ParameterDownloadSettings();
            // OK needs a file to load.
            CanExecuteCloseOk = false;

            IsIndeterminate = false;
            HideProgress = false;
        }

        public ActuatorViewModel ActuatorViewModel { get; }

        public ParameterDownloadSettings Settings { get; }

        /// <summary>
        /// The parameter file to download.
        /// </summary>
        public string FileName
        {
            get => _fileName;
            set
            {
                this.RaiseAndSetIfChanged(ref _fileName, value);
                CanExecuteCloseOk = !string.IsNullOrWhiteSpace(value) && File.Exists(value);
            }
        }

        /// <summary>
        /// Lets the user choose the parameter file.
        /// </summary>
        public ICommand BrowseFileCmd => _browseFileCmd ??= ReactiveCommand.Create(() =>
        {
            var fileName = FileName;
            if (OpenFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(Environment.GetFolderPath(Environment.SpecialFolder.Personal), FilePathKey, _dataDefinitionService.SupportedExtension.GetFileExtensionType())))
            {
                FileName = fileName;
            }
        });

        /// <summary>
        /// Loads the file and writes the changed parameters. The window stays open when the user
        /// keeps the operation mode, or the file is not a supported parameter file; it closes after
        /// the writes, with a message naming any that failed.
        /// </summary>
        protected override async Task<bool> OnClosingOK()
        {
            var operationMode = ActuatorViewModel.Actuator.Faceplate.OperationMode;
            if (operationMode.OperationModeSwitchDataObject.UiValue != OperationModeOff)
            {
                if (MessageBoxEx.ShowQuestion(View, SoftwareTexts.T_ActionOnlyInOperationModeOff.Replace("$NEWLINE$", "\n"), SoftwareTexts.T_Parametrization_WrongOperationMode) != MessageBoxResult.Yes)
                {
                    return false;
                }

                if (!await operationMode.ChangeModeAsync(OperationModeOff))
                {
                    return false;
                }
            }

            if (!_dataDefinitionService.LoadParameterFile(FileName, false))
            {
                MessageBoxEx.ShowError(View, SoftwareTextsPridatra.T_VersionOfParameterFileNotSupported.Replace("$NEWLINE$", "\n").Replace("$VERSION$", string.Empty));
                return false;
            }

            var changed = _dataDefinitionService.MenuRepository.RootFolder.AllActiveChildrenDataObjectVisible
                .Where(x => !x.DataObject.ValueAbstract.IsReadOnly && x.DataObject.ValueAbstract.IsChanged && x.DataObject.ValueAbstract.IsValid)
                .ToList();

            // Without the option the device key keeps the actuator's value.
            var deviceKey = changed.FirstOrDefault(x => x.DataObject.ID.Equals(DeviceKeyId));
            if (deviceKey != null && !Settings.OverwriteDeviceKeyChecked)
            {
                deviceKey.DataObject.ValueAbstract.SetValueBaseToValue();
                changed.Remove(deviceKey);
            }

            IsBusy = true;
            BusyMessage = SoftwareTexts.T_ParameterViewModel_ParameterAreWritten;
            Progress = 0;
            var failed = new List<MenuItemDataObject>();
            try
            {
                for (var i = 0; i < changed.Count; i++)
                {
                    if (!await changed[i].DataObject.WriteValueAsync())
                    {
                        failed.Add(changed[i]);
                    }

                    Progress = (i + 1) * 100.0 / changed.Count;
                }
            }
            finally
            {
                IsBusy = false;
            }

            if (failed.Any())
            {
                MessageBoxEx.ShowWarning(View, SoftwareTextsPridatra.T_ParameterTransferWithFailures + "\n" + string.Join("\n", failed.Select(x => x.DataObject.DisplayName)));
            }
            else
            {
                MessageBoxEx.ShowInfo(View, SoftwareTextsPridatra.T_ParameterTransferSuccess);
            }

            if (deviceKey != null && Settings.OverwriteDeviceKeyChecked)
            {
                MessageBoxEx.ShowInfo(View, SoftwareTextsPridatra.T_ParameterTransferActuatorRestart);
            }

            return true;
        }
    }
}
