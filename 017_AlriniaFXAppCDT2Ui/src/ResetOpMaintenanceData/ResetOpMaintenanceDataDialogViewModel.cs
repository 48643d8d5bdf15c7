/*
 * Lets the user pick which kinds of device data to erase (operational data, chart files and
 * maintenance data) and then erases them one after another. The constructor looks up the device
 * command parameter for each reset and works out which resets the current device user level
 * allows. It then preselects every allowed reset. The "supported" flags decide what may be
 * offered, the three selection flags hold the user's choice, and CanResetAnyData combines
 * selection, connection and user level to enable the reset command. Connection and user-level
 * events from the physical device view model keep these flags current until the view closes and
 * the handlers are detached.
 */
using System;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.ResetOpMaintenanceData
{
    public class ResetOpMaintenanceDataDialogViewModel : BaseWindowViewModel
    {
        #region Fields

        /// <summary>
        /// Supplies the device service, authorization service, device-info service and connection
        /// state used throughout.
        /// </summary>
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        private readonly Alrinia.Common.Service.Renlanix.RenlanixService _renlanixService;

        /// <summary>
        /// Each of these is left null when the repository has no matching entry. Their WriteLevel
        /// is the minimum user level needed to write the command.
        /// </summary>
        private readonly DataObjectRenlanix<DataObjectValueScaled> _resetMaintenanceDataCommandParameter;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _resetOperationalDataCommandParameter;
        private readonly DataObjectRenlanix<DataObjectValueScaled> _resetChartFilesCommandParameter;

        /// <summary>
        /// Recomputed by UpdateSupportedResets. They say which resets may be offered, not which are
        /// selected.
        /// </summary>
        private bool _isResetMaintenanceDataSupported;
        private bool _isResetOperationalDataSupported;
        private bool _isResetChartFilesSupported;

        /// <summary>
        /// True only when the device is connected, the user level reaches 5 and at least one reset
        /// is selected.
        /// </summary>
        private bool _canResetAnyData;
        /// <summary>
        /// User selections. Each setter recomputes CanResetAnyData.
        /// </summary>
        private bool _resetOperationalData;
        private bool _resetChartFiles;
        private bool _resetMaintenanceData;

        #endregion

        #region Constructors

        public ResetOpMaintenanceDataDialogViewModel(PhysicalDeviceViewModel physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            _renlanixService = _physicalDeviceViewModel.RenlanixService;

            // Event handlers hold a reference to this view model, so both subscriptions are
            // removed again in OnViewClosed.
            _physicalDeviceViewModel.IsConnectedChanged += PhysicalDeviceViewModelIsConnectedChanged;
            _physicalDeviceViewModel.DeviceAuthorizationService.DeviceUserLevelChanged += DeviceAuthorizationServiceOnDeviceUserLevelChanged;

            // The can-execute delegate reads CanResetAnyData, so the command is available only
            // while that flag is true.
            ResetDataCommand = new RelayCommand(ResetData, () => CanResetAnyData);

            // The repository result is cast to a scaled-value data object, and the cast throws if
            // the stored object has another type.
            if (_renlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.TryGetRenlanix(
                    DataObjectHelper.GetIdentifier(ParameterId.Parameter4892), out var resetMaintenanceDataCommand))
            {
                _resetMaintenanceDataCommandParameter = (DataObjectRenlanix<DataObjectValueScaled>) resetMaintenanceDataCommand;
            }

            if (_renlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.TryGetRenlanix(
                    DataObjectHelper.GetIdentifier(ParameterId.Parameter4881), out var resetOperationalDataCommand))
            {
                _resetOperationalDataCommandParameter = (DataObjectRenlanix<DataObjectValueScaled>) resetOperationalDataCommand;
            }

            if (_renlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.TryGetRenlanix(
                    DataObjectHelper.GetIdentifier(ParameterId.Parameter3484), out var resetChartDataCommand))
            {
                _resetChartFilesCommandParameter = (DataObjectRenlanix<DataObjectValueScaled>) resetChartDataCommand;
            }

            // Support must be known before the defaults below, because only supported resets are
            // preselected.
            UpdateSupportedResets();

            // Every supported reset starts selected. Each setter already recalculates
            // CanResetAnyData.
            if (IsResetOperationalDataSupported)
            {
                ResetOperationalData = true;
            }

            if (IsResetChartFilesSupported)
            {
                ResetChartFiles = true;
            }

            if (IsResetMaintenanceDataSupported)
            {
                ResetMaintenanceData = true;
            }

            // Runs even when no setter fired above, so the command state is evaluated at least
            // once.
            UpdateCanResetMaintenanceAndOperationalData();
        }

        #endregion

        #region Commands

        public RelayCommand ResetDataCommand { get; }

        /// <summary>
        /// Runs the selected resets in a fixed order: operational data, chart files, then
        /// maintenance data. Each device call is awaited before the next begins, and BusyMessage
        /// names the current step. A failing step shows an error box but does not stop later steps.
        /// </summary>
        private async void ResetData()
        {
            IsBusy = true;
            // Set by any failing step so the final success message is suppressed.
            var error = false;

            if (ResetOperationalData)
            {
                BusyMessage = SoftwareTexts.T_OperationalDataIsBeingDeleted;
                var response = await _renlanixService.WriteCommandParameterAsync((int)ParameterId.Parameter4881);
                if (response.Error)
                {
                    error = true;
                    MessageBoxEx.ShowError(View, response.ErrorMessage);
                }
            }

            if (ResetChartFiles)
            {
                BusyMessage = SoftwareTexts.T_ChartFilesAreBeingDeleted;
                // The chart-files command is written only if its parameter exists and the user
                // level value reaches its WriteLevel. The directory cleanup below runs in either
                // case.
                if (_resetChartFilesCommandParameter != null && _physicalDeviceViewModel.DeviceAuthorizationService.CurrentDeviceUserLevel.Value >= _resetChartFilesCommandParameter.WriteLevel)
                {
                    var response = await _renlanixService.WriteCommandParameterAsync((int)ParameterId.Parameter3484);
                    if (response.Error)
                    {
                        error = true;
                        MessageBoxEx.ShowError(View, response.ErrorMessage);
                    }
                }

                // Lists the device's LOGFILES directory. Only entries whose name starts with "CC"
                // are deleted, so an entry named CC01 becomes the path LOGFILES\CC01.
                var logFilesDirResponse = await _renlanixService.ReadDirectoryInfoAsync("LOGFILES");
                if (logFilesDirResponse.Error)
                {
                    error = true;
                    MessageBoxEx.ShowError(View, logFilesDirResponse.ErrorMessage);
                }
                else
                {
                    // The matching entries are collected into a list once, before the loop starts
                    // deleting.
                    var logFilesDirs = logFilesDirResponse.DirectoryInfo.DirectoryObjects.Where(x => x.Name.StartsWith("CC")).ToList();

                    foreach (var dir in logFilesDirs)
                    {
                        var path = $@"LOGFILES\{dir.Name}";
                        // A failed deletion sets the error flag but does not stop the loop.
                        var deleteResponse = await _renlanixService.WriteDeleteFileAsync(path);
                        if (deleteResponse.Error)
                        {
                            error = true;
                            MessageBoxEx.ShowError(View, deleteResponse.ErrorMessage);
                        }
                    }
                }
                // Refreshes the device view model's log-file availability after the cleanup,
                // whether the listing or any deletion failed or not.
                await _physicalDeviceViewModel.UpdateLogFilesAvailability();
            }

            if (ResetMaintenanceData)
            {
                BusyMessage = SoftwareTexts.T_MaintenanceDataIsBeingDeleted;
                var response = await _renlanixService.WriteCommandParameterAsync((int)ParameterId.Parameter4892);
                if (response.Error)
                {
                    error = true;
                    MessageBoxEx.ShowError(View, response.ErrorMessage);
                }
            }

            // Shown only if every selected step succeeded. With nothing selected no step runs, so
            // this message would still appear.
            if (!error)
            {
                MessageBoxEx.ShowInfo(View, SoftwareTexts.T_SelectedDataSuccessfullyDeleted);
            }

            // Cleared only after all steps and messages have been handled.
            IsBusy = false;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Detaches both handlers so neither runs for this dialog after it closes.
        /// </summary>
        protected override void OnViewClosed()
        {
            base.OnViewClosed();
            _physicalDeviceViewModel.IsConnectedChanged -= PhysicalDeviceViewModelIsConnectedChanged;
            _physicalDeviceViewModel.DeviceAuthorizationService.DeviceUserLevelChanged -= DeviceAuthorizationServiceOnDeviceUserLevelChanged;
        }

        /// <summary>
        /// Recomputes the command state and the support flags. The selection flags themselves are
        /// not changed here.
        /// </summary>
        private void DeviceAuthorizationServiceOnDeviceUserLevelChanged(object sender, DeviceUserLevelEventArgs e)
        {
            UpdateCanResetMaintenanceAndOperationalData();
            UpdateSupportedResets();
        }

        /// <summary>
        /// Operational and maintenance resets need their command parameter to exist and the current
        /// user level value to reach its WriteLevel. Maintenance also needs the device-info service
        /// to report support. Chart files depend only on a user level value of 4 or more. Example:
        /// a WriteLevel of 3 with a current value of 2 makes operational reset unsupported.
        /// </summary>
        private void UpdateSupportedResets()
        {
            IsResetOperationalDataSupported = _resetOperationalDataCommandParameter != null && _physicalDeviceViewModel.DeviceAuthorizationService.CurrentDeviceUserLevel.Value >= _resetOperationalDataCommandParameter.WriteLevel;
            IsResetChartFilesSupported = _physicalDeviceViewModel.DeviceAuthorizationService.CurrentDeviceUserLevel.Value >= 4;
            IsResetMaintenanceDataSupported = _physicalDeviceViewModel.RenlanixDeviceInfoService.IsMaintenanceResetValuesSupported && _resetMaintenanceDataCommandParameter != null && _physicalDeviceViewModel.DeviceAuthorizationService.CurrentDeviceUserLevel.Value >= _resetMaintenanceDataCommandParameter.WriteLevel;
        }

        /// <summary>
        /// Connection changes affect only CanResetAnyData, since the support flags do not depend on
        /// connection.
        /// </summary>
        private void PhysicalDeviceViewModelIsConnectedChanged(object sender, EventArgs e)
        {
            UpdateCanResetMaintenanceAndOperationalData();
        }

        /// <summary>
        /// Example: connected, UserLevel 5 and only chart files selected gives true. The same state
        /// with nothing selected gives false, as does any disconnected state.
        /// </summary>
        private void UpdateCanResetMaintenanceAndOperationalData()
        {
            CanResetAnyData = _physicalDeviceViewModel.IsConnected &&
                              (int)_physicalDeviceViewModel.DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel >= 5 &&
                              (ResetMaintenanceData || ResetOperationalData || ResetChartFiles);
        }

        #endregion

        #region Properties

        public bool IsResetMaintenanceDataSupported
        {
            get => _isResetMaintenanceDataSupported;
            private set
            {
                // PropertyChanged is raised only on a real change, so repeated recalculation
                // causes no redundant notifications.
                if (value == _isResetMaintenanceDataSupported)
                {
                    return;
                }

                _isResetMaintenanceDataSupported = value;
                RaisePropertyChanged();
            }
        }

        public bool IsResetOperationalDataSupported
        {
            get => _isResetOperationalDataSupported;
            private set
            {
                if (value == _isResetOperationalDataSupported)
                {
                    return;
                }

                _isResetOperationalDataSupported = value;
                RaisePropertyChanged();
            }
        }

        public bool IsResetChartFilesSupported
        {
            get => _isResetChartFilesSupported;
            private set
            {
                if (value == _isResetChartFilesSupported)
                {
                    return;
                }

                _isResetChartFilesSupported = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Read-only to callers. It is derived solely by
        /// UpdateCanResetMaintenanceAndOperationalData.
        /// </summary>
        public bool CanResetAnyData
        {
            get => _canResetAnyData;
            private set
            {
                if (value == _canResetAnyData)
                {
                    return;
                }

                _canResetAnyData = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The public setter lets the view change the selection, and every change re-evaluates
        /// whether the reset command is enabled.
        /// </summary>
        public bool ResetOperationalData
        {
            get => _resetOperationalData;
            set
            {
                if (value == _resetOperationalData)
                {
                    return;
                }

                _resetOperationalData = value;
                RaisePropertyChanged();
                UpdateCanResetMaintenanceAndOperationalData();
            }
        }

        /// <summary>
        /// Selecting this triggers both the optional chart command write and the LOGFILES cleanup
        /// in ResetData.
        /// </summary>
        public bool ResetChartFiles
        {
            get => _resetChartFiles;
            set
            {
                if (value == _resetChartFiles)
                {
                    return;
                }

                _resetChartFiles = value;
                RaisePropertyChanged();
                UpdateCanResetMaintenanceAndOperationalData();
            }
        }

        /// <summary>
        /// Selecting this triggers the maintenance command write, which ResetData performs last.
        /// </summary>
        public bool ResetMaintenanceData
        {
            get => _resetMaintenanceData;
            set
            {
                if (value == _resetMaintenanceData) { return; }
                _resetMaintenanceData = value;
                RaisePropertyChanged();
                UpdateCanResetMaintenanceAndOperationalData();
            }
        }

        #endregion
    }
}
