using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.MaintenanceEncoder;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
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
    /// Parameter upload: reads the parameters of the connected actuator and saves them as a
    /// parameter file. OK starts the upload and closes the window once the file is written.
    /// </summary>
    public class ParameterUploadWindowViewModel : BaseWindowViewModel
    {
        private const string FilePathKey = "ParameterUpload";

        private readonly ImaticDataDefinitionService _dataDefinitionService;
        private string _fileName;
        private ReactiveCommand<RxVoid, RxVoid> _browseFileCmd;

        public ParameterUploadWindowViewModel(ActuatorViewModel actuatorViewModel)
        {
            ActuatorViewModel = actuatorViewModel;
            _dataDefinitionService = (ImaticDataDefinitionService)actuatorViewModel.DataDefinitionViewModel.DataDefinitionServiceObs.GetSubject().Value;

            // The suggested name follows the parameter file name scheme of the settings.
            var parameterFileScheme = MaintenanceEncoderViewModel.GetParameterFileNameScheme(out var template, out var travelComm);
            FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                _dataDefinitionService.GetParameterFileName(parameterFileScheme, template, travelComm) + _dataDefinitionService.SupportedExtension);

            IsIndeterminate = false;
            HideProgress = false;
        }

        public ActuatorViewModel ActuatorViewModel { get; }

        /// <summary>
        /// The parameter file written by the upload.
        /// </summary>
        public string FileName
        {
            get => _fileName;
            set
            {
                this.RaiseAndSetIfChanged(ref _fileName, value);
                // OK needs a file to write to.
                CanExecuteCloseOk = !string.IsNullOrWhiteSpace(value);
            }
        }

        /// <summary>
        /// Lets the user choose the parameter file.
        /// </summary>
        public ICommand BrowseFileCmd => _browseFileCmd ??= ReactiveCommand.Create(() =>
        {
            var fileName = FileName;
            if (SaveFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(Environment.GetFolderPath(Environment.SpecialFolder.Personal), FilePathKey, _dataDefinitionService.SupportedExtension.GetFileExtensionType())))
            {
                FileName = fileName;
            }
        });

        /// <summary>
        /// Reads every active, visible parameter from the actuator, then saves them to FileName.
        /// The window stays open when the file could not be written.
        /// </summary>
        protected override async Task<bool> OnClosingOK()
        {
            IsBusy = true;
            BusyMessage = SoftwareTexts.T_MenuIsBeinLoadedPleaseWait;
            Progress = 0;
            bool saved;
            try
            {
                await _dataDefinitionService.MenuRepository.RootFolder.ReadRecursiveSynchronAsync(state => Progress = state.ProgressInPercent, CancellationToken.None);
                saved = _dataDefinitionService.SaveParameterFile(FileName);
            }
            finally
            {
                IsBusy = false;
            }

            if (!saved)
            {
                MessageBoxEx.ShowError(View, SoftwareTextsPridatra.T_ParameterTransferWriteFailed);
                return false;
            }

            MessageBoxEx.ShowInfo(View, SoftwareTextsPridatra.T_ParameterSaveSuccess);
            return true;
        }
    }
}
