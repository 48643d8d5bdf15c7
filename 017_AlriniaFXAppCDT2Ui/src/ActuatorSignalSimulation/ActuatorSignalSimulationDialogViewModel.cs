/*
 * Drives a WPF dialog that switches a connected actuator into simulation mode and lets the user
 * force end-position, torque and thermal error flags, the position value, the display backlight
 * and the indicator LEDs. Loading the view turns on monitoring for a fixed set of data objects,
 * plus LED objects found by reading device parameters. Closing the view turns monitoring off and
 * ends any running simulation. Starting a simulation marks each selected object for local
 * simulation and then switches the device's global simulation on; stopping undoes this and
 * re-reads every object. Single-value writes from the checkbox, position and backlight controls go
 * through the Simulate overloads, and the GlobalSimulationChanged event keeps IsSimulationActive
 * and command availability current.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation.LedColorLookupTables;
using Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation.LedParameter;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation
{
    /// <summary>
    /// View, IsBusy, BusyMessage and the OnViewLoaded/OnViewClosing hooks used here are not
    /// declared in this class; they come through BaseWindowViewModel.
    /// </summary>
    public class ActuatorSignalSimulationDialogViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Source of the device service, the readiness flag, the user level, the product type and
        /// the error reset used by every command in this dialog.
        /// </summary>
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        /// <summary>
        /// Every object whose monitoring is switched on when the view loads and off when it closes,
        /// and which is re-read after a simulation stops; it includes the backlight objects when
        /// the device has a display.
        /// </summary>
        private readonly List<DataObjectRenlanix> _dataObjects;
        /// <summary>
        /// The same objects as _dataObjects minus the backlight channels; start and stop skip these
        /// when AddActuatorSignalsToSimulationMode is false.
        /// </summary>
        private readonly List<DataObjectRenlanix> _actuatorSignalsDataObjects;
        /// <summary>
        /// Set after any torque error write, whether it checks or unchecks, so StopSimulationAsync
        /// knows to reset device errors once and then clear the flag.
        /// </summary>
        private bool _torqueErrorsSimulated;
        /// <summary>
        /// White backlight value read when monitoring starts; BacklightMode.Default writes it back.
        /// It stays 0 if the display has no backlight object or the object has no value.
        /// </summary>
        private ushort _backlightWhitePwmValue;

        /// <summary>
        /// Identifiers are resolved once per type from the enum ids and are shared by every dialog
        /// instance; each is used as a key into the device's data object repository.
        /// </summary>
        private static readonly string _pzdThermalError = DataObjectHelper.GetIdentifier(ProcDataId.ThermalError);
        private static readonly string _pzdTorqueErrorOpen = DataObjectHelper.GetIdentifier(ProcDataId.TorqueStateOpening);
        private static readonly string _pzdTorqueErrorClose = DataObjectHelper.GetIdentifier(ProcDataId.TorqueStateClosing);
        private static readonly string _pzdEndPositionOpen = DataObjectHelper.GetIdentifier(ProcDataId.EndPositionOpen);
        private static readonly string _pzdEndPositionClose = DataObjectHelper.GetIdentifier(ProcDataId.EndPositionClose);
        private static readonly string _pzdPosition = DataObjectHelper.GetIdentifier(ProcDataId.PZD_2_Position);
        private static readonly string _prmLedConfiguration = DataObjectHelper.GetIdentifier(ParameterId.PRM_2267_LedColorConfiguration);
        private static readonly string _chnBacklightWhite = DataObjectHelper.GetIdentifier(ChannelId.CHN_18_BacklightWhite);
        private static readonly string _chnBacklightRed = DataObjectHelper.GetIdentifier(ChannelId.CHN_19_BacklightRed);
        private static readonly string _pcdEndPositionOpenReached = DataObjectHelper.GetIdentifier(ProcDataId.PZD_258_EndPositionOpenReached);
        private static readonly string _pcdEndPositionCloseReached = DataObjectHelper.GetIdentifier(ProcDataId.PZD_259_EndPositionCloseReached);

        public RelayCommand StartSimulationCommand { get; }

        public RelayCommand StopSimulationCommand { get;  }

        /// <summary>
        /// Takes the position in scaled units; SimulatePosition divides by the object's scale
        /// factor before writing.
        /// </summary>
        public RelayCommand<decimal> SimulatePositionCommand { get; }

        /// <summary>
        /// This and the other checked-changed commands share the same gate: the device must be
        /// ready and a global simulation must be active, so the checkboxes do nothing outside
        /// simulation mode.
        /// </summary>
        public RelayCommand<bool> ThermalErrorCheckedChangedCommand { get; }

        public RelayCommand<bool> TorqueOpenErrorCheckedChangedCommand { get; }

        public RelayCommand<bool> TorqueCloseErrorCheckedChangedCommand { get; }

        public RelayCommand<bool> EndPositionOpenCheckedChangedCommand { get; }

        public RelayCommand<bool> EndPositionCloseCheckedChangedCommand { get; }

        public RelayCommand<bool> EndPositionOpenReachedCheckedChangedCommand { get; }

        public RelayCommand<bool> EndPositionCloseReachedCheckedChangedCommand { get; }

        public RelayCommand ResetErrorsCommand { get; }

        /// <summary>
        /// Stays null when the device reports no thermal error support; in that case it is left out
        /// of both object lists.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueBool> ThermalError { get; set; }
        
        public DataObjectRenlanix<DataObjectValueBool> TorqueErrorOpen { get; set; }

        public DataObjectRenlanix<DataObjectValueBool> TorqueErrorClose { get; set; }

        public DataObjectRenlanix<DataObjectValueBool> EndPositionClose { get; set; }

        public DataObjectRenlanix<DataObjectValueBool> EndPositionOpen { get; set; }

        /// <summary>
        /// BacklightRed and BacklightWhite are only looked up when HasDisplay is true and stay null
        /// otherwise.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueBool> BacklightRed { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> BacklightWhite { get; set; }

        public DataObjectRenlanix<DataObjectValueScaled> CurrentPosition { get; set; }

        public DataObjectRenlanix<DataObjectValueBool> EndPositionOpenReached { get; set; }

        public DataObjectRenlanix<DataObjectValueBool> EndPositionCloseReached { get; set; }

        /// <summary>
        /// Filled by LoadLedColors with one entry per LED color parameter; StartMonitoringAsync
        /// then matches entries by index to the indicator parameters.
        /// </summary>
        public ObservableCollection<LedSimulation> LedColorSimulations { get; }

        public Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType ProductType { get; }

        /// <summary>
        /// ShowLeds and HasDisplay test the same two product types, so LED handling and backlight
        /// handling are either both on or both off for a device.
        /// </summary>
        public bool ShowLeds => ProductType is Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.AC or Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.AC_PRO_DUO;

        public bool HasDisplay => ProductType is Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.AC or Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.AC_PRO_DUO;

        /// <summary>
        /// Returns true only when the service exists and reports a global simulation; a null
        /// service gives false.
        /// </summary>
        public bool IsSimulationActive => _physicalDeviceViewModel.RenlanixService?.IsAnyGlobalSimulationActive == true;

        public bool CanConfigLedColors
        {
            get => _canConfigLedColors;
            set => Set(ref _canConfigLedColors, value);
        }

        /// <summary>
        /// The equality guard means choosing the current mode again sends nothing, while a new mode
        /// is written to the device at once through SimulateBacklightMode.
        /// </summary>
        public BacklightMode SelectedBacklightMode
        {
            get => _selectedBacklightMode;
            set
            {
                if (value == _selectedBacklightMode) return;
                _selectedBacklightMode = value;
                RaisePropertyChanged();
                SimulateBacklightMode(_selectedBacklightMode);
            }
        }
        /// <summary>
        /// Picked in StartMonitoringAsync from the product type and the device's LED configuration
        /// parameter; it supplies the lists of indicator and color parameter identifiers.
        /// </summary>
        private LedParameters _ledParameters;
        private bool _canConfigLedColors;
        private BacklightMode _selectedBacklightMode;
        private bool _addBacklightToSimulationMode;
        private bool _addIndicationLedsToSimulationMode;
        private bool _addActuatorSignalsToSimulationMode;

        public ActuatorSignalSimulationDialogViewModel(PhysicalDeviceViewModel physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;

            // Subscribed here and removed in OnViewClosing, so the dialog follows simulation
            // changes from any source while it is open.
            _physicalDeviceViewModel.RenlanixService.GlobalSimulationChanged += RenlanixServiceOnGlobalSimulationChanged;

            ProductType = physicalDeviceViewModel.ProductType;

            StartSimulationCommand = new RelayCommand(StartSimulation, CanExecuteStartSimulationCommand);
            StopSimulationCommand = new RelayCommand(StopSimulation, CanExecuteStopSimulationCommand);
            SimulatePositionCommand = new RelayCommand<decimal>(SimulatePosition, CanExecuteSimulatePosition);
            // The repeated lambda ignores the bool argument; only readiness and active simulation
            // decide whether the checkbox can act.
            ThermalErrorCheckedChangedCommand = new RelayCommand<bool>(ThermalErrorCheckedChanged, _ => _physicalDeviceViewModel.IsReady && IsSimulationActive);
            TorqueOpenErrorCheckedChangedCommand = new RelayCommand<bool>(TorqueOpenErrorCheckedChanged, _ => _physicalDeviceViewModel.IsReady && IsSimulationActive);
            TorqueCloseErrorCheckedChangedCommand = new RelayCommand<bool>(TorqueCloseErrorCheckedChanged, _ => _physicalDeviceViewModel.IsReady && IsSimulationActive);
            EndPositionOpenCheckedChangedCommand = new RelayCommand<bool>(EndPositionOpenCheckedChanged, _ => _physicalDeviceViewModel.IsReady && IsSimulationActive);
            EndPositionCloseCheckedChangedCommand = new RelayCommand<bool>(EndPositionCloseCheckedChanged, _ => _physicalDeviceViewModel.IsReady && IsSimulationActive);
            EndPositionOpenReachedCheckedChangedCommand = new RelayCommand<bool>(EndPositionOpenReachedCheckedChanged, _ => _physicalDeviceViewModel.IsReady && IsSimulationActive);
            EndPositionCloseReachedCheckedChangedCommand = new RelayCommand<bool>(EndPositionCloseReachedCheckedChanged, _ => _physicalDeviceViewModel.IsReady && IsSimulationActive);
            // Availability follows the device view model's own reset command, so this button is
            // enabled exactly when that one would be.
            ResetErrorsCommand = new RelayCommand(ResetErrors, () => _physicalDeviceViewModel.ResetErrorsCommand.CanExecute(null));

            // The thermal error object is only fetched when the device supports it; otherwise
            // ThermalError stays null.
            if (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsThermalErrorSupported)
            {
                ThermalError = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(_pzdThermalError);
            }
            TorqueErrorOpen = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(_pzdTorqueErrorOpen);
            TorqueErrorClose = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(_pzdTorqueErrorClose);
            EndPositionClose = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(_pzdEndPositionClose);
            EndPositionOpen = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(_pzdEndPositionOpen);
            CurrentPosition = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(_pzdPosition);
            EndPositionCloseReached = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(_pcdEndPositionCloseReached);
            EndPositionOpenReached = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(_pcdEndPositionOpenReached);

            // The capacity of 7 matches the seven fixed objects; thermal error and the two
            // backlight channels may be appended later, growing the list.
            _dataObjects = new List<DataObjectRenlanix>(7)
                {
                    TorqueErrorOpen,
                    TorqueErrorClose,
                    EndPositionClose,
                    EndPositionOpen,
                    CurrentPosition, EndPositionCloseReached, EndPositionOpenReached
                };

            // The two lists start with identical contents, but only _dataObjects later receives
            // the backlight channels, which is what lets the start and stop filters treat
            // backlight separately from actuator signals.
            _actuatorSignalsDataObjects = new List<DataObjectRenlanix>(7)
            {
                TorqueErrorOpen,
                TorqueErrorClose,
                EndPositionClose,
                EndPositionOpen,
                CurrentPosition,
                EndPositionCloseReached,
                EndPositionOpenReached
            };

            LedColorSimulations = new ObservableCollection<LedSimulation>();

            // Thermal error belongs to both lists, so it is monitored and is also covered by the
            // actuator signal filter.
            if (ThermalError != null)
            {
                _dataObjects.Add(ThermalError);
                _actuatorSignalsDataObjects.Add(ThermalError);
            }

            // Backlight objects join only the monitoring list; the AddBacklightToSimulationMode
            // filter in start and stop covers them instead.
            if (HasDisplay)
            {
                BacklightRed = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(_chnBacklightRed);
                BacklightWhite = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(_chnBacklightWhite);
                _dataObjects.Add(BacklightWhite);
                _dataObjects.Add(BacklightRed);

            }

            // Starts with four modes; for products other than the duo variant Red is inserted at
            // index 3, giving Default, Off, White, Red, WhiteAndRed.
            BacklightModes = new List<TranslatableValueDisplayItem<BacklightMode>>(4)
            {
                new TranslatableValueDisplayItem<BacklightMode>(BacklightMode.Default, new TranslatableString(SoftwareTexts.T_Bluetooth_Standard_687)),
                new TranslatableValueDisplayItem<BacklightMode>(BacklightMode.Off, new TranslatableString(SoftwareTexts.T_Filter_Off_707)),
                new TranslatableValueDisplayItem<BacklightMode>(BacklightMode.White, new TranslatableString(SoftwareTexts.T_ActuatorSignalSimulation_DisplayBacklightWhite)),
                new TranslatableValueDisplayItem<BacklightMode>(BacklightMode.WhiteAndRed, new TranslatableString(SoftwareTexts.T_ActuatorSignalSimulation_WhiteAndRed))
            };

            if (ProductType != Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.AC_PRO_DUO)
            {
                BacklightModes.Insert(3, new TranslatableValueDisplayItem<BacklightMode>(BacklightMode.Red, new TranslatableString(SoftwareTexts.T_ActuatorSignalSimulation_DisplayBacklightRed)));
            }

            // Actuator signals are part of the simulation by default, while backlight and
            // indicator LEDs must be opted in by the user.
            AddActuatorSignalsToSimulationMode = true;
        }

        public List<TranslatableValueDisplayItem<BacklightMode>> BacklightModes { get; }

        /// <summary>
        /// Read by StartSimulationAsync and StopSimulationAsync to decide whether the backlight
        /// channels are switched into or out of local simulation, and by SimulateBacklightMode,
        /// which does nothing while it is false.
        /// </summary>
        public bool AddBacklightToSimulationMode
        {
            get => _addBacklightToSimulationMode;
            set
            {
                if (value == _addBacklightToSimulationMode) return;
                _addBacklightToSimulationMode = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// When true, start and stop also switch each LED's indicator object (and, when colors are
        /// configurable, its color parameter on start) into or out of local simulation.
        /// </summary>
        public bool AddIndicationLedsToSimulationMode
        {
            get => _addIndicationLedsToSimulationMode;
            set
            {
                if (value == _addIndicationLedsToSimulationMode) return;
                _addIndicationLedsToSimulationMode = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// When false, start and stop skip every object in _actuatorSignalsDataObjects, leaving
        /// only the backlight channels if those are selected.
        /// </summary>
        public bool AddActuatorSignalsToSimulationMode
        {
            get => _addActuatorSignalsToSimulationMode;
            set
            {
                if (value == _addActuatorSignalsToSimulationMode) return;
                _addActuatorSignalsToSimulationMode = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Raises IsSimulationActive for the bindings and asks WPF to requery every command,
        /// because all CanExecute checks here depend on the simulation state.
        /// </summary>
        private void RenlanixServiceOnGlobalSimulationChanged(object sender, Alrinia.Common.Service.Renlanix.Services.Device.SimulationEvenArgs e)
        {
            RaisePropertyChanged(nameof(IsSimulationActive));
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Passes the dialog view so any message shown during the reset is owned by this window.
        /// </summary>
        private async void ResetErrors()
        {
            await _physicalDeviceViewModel.ResetErrors(View, true);
        }

        private bool CanExecuteSimulatePosition(decimal o)
        {
            return _physicalDeviceViewModel.IsReady && IsSimulationActive;
        }

        /// <summary>
        /// Monitoring is switched off before the simulation is stopped; then the event handler is
        /// removed. Returning true lets the window close even when some writes failed, since those
        /// failures were already shown as messages.
        /// </summary>
        protected override async Task<bool> OnViewClosing()
        {
            await StopMonitoringAsync();

            if (IsSimulationActive)
            {
                await StopSimulationAsync();
            }

            if (_physicalDeviceViewModel.RenlanixService != null)
            {
                _physicalDeviceViewModel.RenlanixService.GlobalSimulationChanged -= RenlanixServiceOnGlobalSimulationChanged;
            }

            return true;
        }

        /// <summary>
        /// Monitoring starts only after the base load handling, so View is available for any error
        /// message.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            base.OnViewLoaded();

            await StartMonitoringAsync();
        }

        /// <summary>
        /// Starting requires a ready device and a user level of at least 4.
        /// </summary>
        private bool CanExecuteStartSimulationCommand()
        {
            if(_physicalDeviceViewModel.IsReady is false) return false;

            var userLevel = _physicalDeviceViewModel.DeviceAuthorizationService.UserInfoManager.UserLevelSubject.GetSubject(nameof(CanExecuteStartSimulationCommand)).Value;
            return userLevel.Level >= 4;
        }

        /// <summary>
        /// Stopping requires a ready device, an active simulation and a user level of at least 2,
        /// so lower-level users can end a simulation they could not start.
        /// </summary>
        private bool CanExecuteStopSimulationCommand()
        {
            if (_physicalDeviceViewModel.IsReady is false || IsSimulationActive is false) return false;

            var userLevel = _physicalDeviceViewModel.DeviceAuthorizationService.UserInfoManager.UserLevelSubject.GetSubject(nameof(CanExecuteStopSimulationCommand)).Value;
            return userLevel.Level >= 2;
        }

        /// <summary>
        /// Writes a bool as "1" or "0" to the object's local simulation value; IsBusy covers only
        /// the write, and any error is shown afterwards.
        /// </summary>
        internal async Task Simulate(DataObjectRenlanix dataObject, bool isChecked)
        {
            IsBusy = true;

            var result = await _physicalDeviceViewModel.RenlanixService.WriteLocalSimulationAsync(DataObjectHelper.GetDataObjectId(dataObject.ID), dataObject.DataObjectType, isChecked ? "1" : "0", 128);

            IsBusy = false;

            CheckShowError(result);
        }

        /// <summary>
        /// Shows the protocol's own error message when the response carries one and a generic
        /// communication text otherwise; successful responses show nothing.
        /// </summary>
        private void CheckShowError(AppResponse result)
        {
            if (result.Error)
            {
                MessageBoxEx.ShowError(View, result.ServiceProtocol?.ErrorMessage != null ? result.ServiceProtocol.ErrorMessage : SoftwareTexts.T_ActuatorStatusUserControl_CommunicationProblemOccured);
            }
        }

        /// <summary>
        /// The ushort and int overloads both send the value's decimal string; literal 0 picks the
        /// int overload and ushort.MaxValue the ushort one.
        /// </summary>
        internal async Task Simulate(DataObjectRenlanix dataObject, ushort value)
        {
            IsBusy = true;

            var result = await _physicalDeviceViewModel.RenlanixService.WriteLocalSimulationAsync(DataObjectHelper.GetDataObjectId(dataObject.ID), dataObject.DataObjectType, value.ToString(), 128);

            IsBusy = false;
            CheckShowError(result);
        }

        internal async Task Simulate(DataObjectRenlanix dataObject, int value)
        {
            IsBusy = true;

            var result = await _physicalDeviceViewModel.RenlanixService.WriteLocalSimulationAsync(DataObjectHelper.GetDataObjectId(dataObject.ID), dataObject.DataObjectType, value.ToString(), 128);

            IsBusy = false;
            CheckShowError(result);
        }

        private async void EndPositionCloseCheckedChanged(bool isChecked)
        {
            await Simulate(EndPositionClose, isChecked);
        }

        private async void EndPositionOpenCheckedChanged(bool isChecked)
        {
            await Simulate(EndPositionOpen, isChecked);
        }

        /// <summary>
        /// The flag is set even when the box is unchecked, so any touch of a torque error leads to
        /// an error reset when simulation stops.
        /// </summary>
        private async void TorqueCloseErrorCheckedChanged(bool isChecked)
        {
            await Simulate(TorqueErrorClose, isChecked);
            _torqueErrorsSimulated = true;
        }

        private async void TorqueOpenErrorCheckedChanged(bool isChecked)
        {
            await Simulate(TorqueErrorOpen, isChecked);
            _torqueErrorsSimulated = true;
        }

        private async void ThermalErrorCheckedChanged(bool isChecked)
        {
            await Simulate(ThermalError, isChecked);
        }

        private async void EndPositionOpenReachedCheckedChanged(bool isChecked)
        {
            await Simulate(EndPositionOpenReached, isChecked);
        }

        private async void EndPositionCloseReachedCheckedChanged(bool isChecked)
        {
            await Simulate(EndPositionCloseReached, isChecked);
        }

        /// <summary>
        /// Converts the scaled position back to the raw value: with ScaleFactor 0.1, an input of
        /// 12.34 gives 123.4, which the cast truncates to 123 and sends as "123". A quotient
        /// outside the ushort range makes the decimal cast throw.
        /// </summary>
        private async void SimulatePosition(decimal value)
        {
            IsBusy = true;

            var result = await _physicalDeviceViewModel.RenlanixService.WriteLocalSimulationAsync(DataObjectHelper.GetDataObjectId(CurrentPosition.ID), DataObjectType.ProcData, ((ushort)(value / CurrentPosition.Value.ScaleFactor)).ToString(CultureInfo.CurrentUICulture), 128);
        
            IsBusy = false;
            CheckShowError(result);
        }

        private async void StopSimulation()
        {
            await StopSimulationAsync();
        }

        private async void StartSimulation()
        {
            await StartSimulationAsync();
        }

        /// <summary>
        /// Each monitoring result is checked on its own, so one failure shows a message but the
        /// loop continues with the remaining objects.
        /// </summary>
        private async Task StartMonitoringAsync()
        {
            IsBusy = true;

            foreach (var dataObject in _dataObjects)
            {
                if (_physicalDeviceViewModel.RenlanixService != null)
                {
                    CheckShowError(await _physicalDeviceViewModel.RenlanixService.WriteMonitoringAsync(dataObject.ID, true));
                }
            }

            // Stores the current white backlight level so BacklightMode.Default can restore it
            // after other modes have overwritten it.
            if (BacklightWhite != null)
            {
                if (BacklightWhite.Value.Value.HasValue)
                {
                    _backlightWhitePwmValue = (ushort) BacklightWhite.Value.Value.Value;
                }
            }

            // The LED section runs only for the two display products and reads the LED
            // configuration parameter to pick parameter lists and color tables.
            if (ShowLeds && _physicalDeviceViewModel.RenlanixService != null)
            {
                var ledConfiguration = DataObjectRawValueParser<LedConfiguration>.ConvertIntStringToEnum((await _physicalDeviceViewModel.RenlanixService.ReadDataObjectAsync(_prmLedConfiguration)).Value);
                
                // For AC the LED parameters are always the P56 set; the configuration only decides
                // whether colors are configurable.
                if (ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.AC)
                {
                    _ledParameters = new LedParametersP56();

                    if (ledConfiguration == LedConfiguration.ConfigurableForAc2)
                    {
                        CanConfigLedColors = true;
                    }

                    var colorLookupTables = new P56ConfigurableLedLookupTable().LookupTables;

                    await LoadLedColors(colorLookupTables, CanConfigLedColors);
                }
                else if (ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.AC_PRO_DUO)
                {
                    // For the duo variant colors are always configurable, and the configuration
                    // value chooses between the default and alternative parameter sets and lookup
                    // tables.
                    CanConfigLedColors = true;

                    if (ledConfiguration == LedConfiguration.ConfigurableUniversal)
                    {
                        _ledParameters = new LedParametersP173Default();

                        var colorLookupTables = new P173DefaultConfigurableLedLookupTable().LookupTables;

                        await LoadLedColors(colorLookupTables, CanConfigLedColors);
                    }
                    else if (ledConfiguration == LedConfiguration.UsaForAc2OrDortaNixForTigron)
                    {
                        _ledParameters = new LedParametersP173DortaNix();

                        var colorLookupTables = new P173DortaNixConfigurableLedLookupTable().LookupTables;

                        await LoadLedColors(colorLookupTables, CanConfigLedColors);
                    }
                }

                // Each indicator parameter holds an enum whose numeric value names a process data
                // object; that object becomes the entry's IndicatorProcData. This relies on
                // LedColorSimulations having an entry at every index of PrmIndicatorLedList.
                for (var index = 0; index < _ledParameters.PrmIndicatorLedList.Count; index++)
                {
                    var ledIndicatorParameter = _ledParameters.PrmIndicatorLedList[index];
                    if (_physicalDeviceViewModel.RenlanixService != null)
                    {
                        var dataObject = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepository.Get(ledIndicatorParameter);
                        // Only enum-valued parameters are followed; a failed read or a target that
                        // is not a bool object leaves IndicatorProcData unset for that LED.
                        if (dataObject.ValueAbstract is DataObjectValueEnum)
                        {
                            var result = await _physicalDeviceViewModel.RenlanixService.ReadDataObjectAsync(dataObject);

                            if (!result.Error)
                            {
                                // The read value is converted to a ushort and turned into a
                                // process data identifier, so the parameter's number selects which
                                // flag the LED shows.
                                var pzdId = DataObjectHelper.GetPZDIdentifier(Convert.ToUInt16(result.Value));
                                
                                var dataObject2 = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepository.Get(pzdId);
                                if (dataObject2 is DataObjectRenlanix<DataObjectValueBool> bo)
                                {
                                    // The bool object is attached before its monitoring is
                                    // switched on, so the LED entry holds the object whose value
                                    // monitoring updates.
                                    LedColorSimulations[index].IndicatorProcData = bo;
                                    var response = await _physicalDeviceViewModel.RenlanixService.WriteMonitoringAsync(dataObject2.ID, true);
                                    CheckShowError(response);
                                }
                            }
                        }
                    }
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// Creates one LedSimulation per color parameter and names it with a 1-based number, e.g.
        /// index 0 becomes lamp 1.
        /// </summary>
        private async Task LoadLedColors(IReadOnlyList<LedColorLookupTable> colorLookupTables, bool canConfigLedColors)
        {
            for (var index = 0; index < _ledParameters.PrmIndicatorLedColorList.Count; index++)
            {
                var ledIndicatorColorParameter = _ledParameters.PrmIndicatorLedColorList[index];
                var ledColorSimulation = new LedSimulation(_physicalDeviceViewModel, this, canConfigLedColors)
                {
                    Name = $"{SoftwareTexts.T_ActuatorSignalSimulation_IndicatorLamp} {index + 1}"
                    };

                // Only configurable setups get a color table and a color parameter; the table is
                // taken by the same index, so the lookup table list must be at least as long as
                // the color parameter list.
                if (canConfigLedColors)
                {
                    ledColorSimulation.Colors = colorLookupTables[index];

                    var dataObject = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(ledIndicatorColorParameter);

                    // A color parameter missing from the repository leaves ColorParameter unset
                    // and is not monitored.
                    if (dataObject != null)
                    {
                        ledColorSimulation.ColorParameter = dataObject;

                        await _physicalDeviceViewModel.RenlanixService.WriteMonitoringAsync(dataObject.ID, true);
                    }
                }

                // Entries are appended in parameter order, which is the index order
                // StartMonitoringAsync uses to attach indicator objects.
                LedColorSimulations.Add(ledColorSimulation);
            }
        }

        /// <summary>
        /// Each call has its own try/catch, so an exception while closing is shown and the
        /// remaining objects are still switched off.
        /// </summary>
        private async Task StopMonitoringAsync()
        {
            IsBusy = true;

            foreach (var dataObject in _dataObjects)
            {
                if (_physicalDeviceViewModel.RenlanixService != null)
                {
                    try
                    {
                        CheckShowError(await _physicalDeviceViewModel.RenlanixService.WriteMonitoringAsync(dataObject.ID, false));
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowError(View, ex.Message);
                    }
                }
            }

            // Turns off monitoring of each LED's indicator object and, when colors are
            // configurable, its color parameter, mirroring what StartMonitoringAsync and
            // LoadLedColors switched on.
            foreach (var ledColorSimulation in LedColorSimulations)
            {
                if (_physicalDeviceViewModel.RenlanixService != null)
                {
                    try
                    {
                        var response = await _physicalDeviceViewModel.RenlanixService.WriteMonitoringAsync(ledColorSimulation.IndicatorProcData.ID, false);
                        CheckShowError(response);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowError(View, ex.Message);
                    }
                }

                if (CanConfigLedColors && _physicalDeviceViewModel.RenlanixService != null)
                {
                    try
                    {
                        var response = await _physicalDeviceViewModel.RenlanixService.WriteMonitoringAsync(ledColorSimulation.ColorParameter.ID, false);
                        CheckShowError(response);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowError(View, ex.Message);
                    }
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// Order matters: local simulation flags are cleared first, then global simulation, then
        /// errors are reset, then every object is re-read so the dialog shows real device values
        /// again.
        /// </summary>
        private async Task StopSimulationAsync()
        {
            IsBusy = true;
            BusyMessage = SoftwareTexts.T_ActuatorSignalSimulation_SimulationModeIsTerminated;

            // Local simulation is switched off object by object only when the service supports it;
            // otherwise only the global switch below is turned off.
            if (_physicalDeviceViewModel.RenlanixService is { IsLocalSimulationOffSupported: true })
            {
                foreach (var dataObject in _dataObjects)
                {
                    // These two filters repeat those in StartSimulationAsync, so stop clears the
                    // objects that start would have flagged with the current option values.
                    if (AddBacklightToSimulationMode == false && (dataObject == BacklightRed || dataObject == BacklightWhite)) continue;
                    if (AddActuatorSignalsToSimulationMode == false && _actuatorSignalsDataObjects.Contains(dataObject)) continue;

                    if (_physicalDeviceViewModel.RenlanixService != null)
                    {
                        try
                        {
                            CheckShowError(await _physicalDeviceViewModel.RenlanixService.WriteLocalSimulationAsync(dataObject.ObjectIdNumber, dataObject.DataObjectType, false));
                        }
                        catch (Exception ex)
                        {
                            MessageBoxEx.ShowError(View, ex.Message);
                        }
                    }
                }

                if (AddIndicationLedsToSimulationMode)
                {
                    foreach (var ledColorSimulation in LedColorSimulations)
                    {
                        if (_physicalDeviceViewModel.RenlanixService != null)
                        {
                            try
                            {
                                var response = await _physicalDeviceViewModel.RenlanixService.WriteLocalSimulationAsync(ledColorSimulation.IndicatorProcData.ObjectIdNumber, ledColorSimulation.IndicatorProcData.DataObjectType, false);

                                CheckShowError(response);
                            }
                            catch (Exception ex)
                            {
                                MessageBoxEx.ShowError(View, ex.Message);
                            }
                        }
                    }
                }
            }

            // When the service exists the GlobalSimulationChanged event updates
            // IsSimulationActive; without a service the property change is raised directly.
            if (_physicalDeviceViewModel.RenlanixService != null)
            {
                try
                {
                    var response = await _physicalDeviceViewModel.RenlanixService.WriteGlobalSimulationAsync(false);

                    CheckShowError(response);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.ShowError(View, ex.Message);
                }
            }
            else
            {
                RaisePropertyChanged(nameof(IsSimulationActive));
            }

            // Errors are reset once, only if a torque error was written during this simulation,
            // and the flag is cleared so the next stop does not repeat the reset.
            if (_torqueErrorsSimulated)
            {
                await _physicalDeviceViewModel.ResetErrors(View, true);
                _torqueErrorsSimulated = false;
            }

            // Refresh dataobjects
            foreach (var dataObject in _dataObjects)
            {
                if (_physicalDeviceViewModel.RenlanixService != null)
                {
                    await _physicalDeviceViewModel.RenlanixService.ReadDataObjectAsync(dataObject);
                }
            }
            
            // LED indicator objects are re-read like the others; color parameters only when they
            // were set up as configurable.
            foreach (var ledColorSimulation in LedColorSimulations)
            {
                if (_physicalDeviceViewModel.RenlanixService != null)
                {
                    await _physicalDeviceViewModel.RenlanixService.ReadDataObjectAsync(ledColorSimulation.IndicatorProcData);
                }

                if (CanConfigLedColors)
                {
                    if (_physicalDeviceViewModel.RenlanixService != null)
                    {
                        await _physicalDeviceViewModel.RenlanixService.ReadDataObjectAsync(ledColorSimulation.ColorParameter);
                    }
                }
            }

            // Going through the property setter resets the combo box; a write only follows if
            // backlight is part of the simulation, simulation is still reported active and the
            // mode actually changes.
            SelectedBacklightMode = BacklightMode.Default;

            IsBusy = false;

            // Forces WPF to re-evaluate every command's CanExecute now that IsBusy and simulation
            // state have changed.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// The safety warning is shown first with only an OK button, so the user cannot cancel
        /// here; an already active global simulation then aborts before anything is written.
        /// </summary>
        private async Task StartSimulationAsync()
        {
            MessageBoxEx.Show(View, SoftwareTexts.T_StatusInterface_SimulationOfFilesIsASafetyreleva_4358, SoftwareTexts.T_Warning, MessageBoxButton.OK, MessageBoxImage.Exclamation);

            if (_physicalDeviceViewModel.RenlanixService.IsAnyGlobalSimulationActive)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_GlobalSimulationAlreadyActive);
                return;
            }
            
            IsBusy = true;

            BusyMessage = SoftwareTexts.T_ActuatorSignalSimulation_SimulationModeIsStarted;

            // Each selected object is flagged for local simulation before the global switch, so
            // the device already knows which values are simulated when simulation mode turns on.
            foreach (var dataObject in _dataObjects)
            {
                if (AddBacklightToSimulationMode == false && (dataObject == BacklightRed || dataObject == BacklightWhite)) continue;
                if (AddActuatorSignalsToSimulationMode == false && _actuatorSignalsDataObjects.Contains(dataObject)) continue;

                CheckShowError(await _physicalDeviceViewModel.RenlanixService.WriteLocalSimulationAsync(dataObject.ObjectIdNumber, dataObject.DataObjectType, true));
            }

            // Indicator LEDs are flagged only when the user opted in; color parameters are flagged
            // too when colors are configurable.
            if (AddIndicationLedsToSimulationMode)
            {
                foreach (var ledColorSimulation in LedColorSimulations)
                {
                    var responseLed = await _physicalDeviceViewModel.RenlanixService.WriteLocalSimulationAsync(DataObjectHelper.GetDataObjectId(ledColorSimulation.IndicatorProcData.ID), ledColorSimulation.IndicatorProcData.DataObjectType, true);
                    CheckShowError(responseLed);

                    if (CanConfigLedColors)
                    {
                        await _physicalDeviceViewModel.RenlanixService.WriteLocalSimulationAsync(DataObjectHelper.GetDataObjectId(ledColorSimulation.ColorParameter.ID), ledColorSimulation.ColorParameter.DataObjectType, true);
                    }
                }
            }

            // Turning global simulation on triggers GlobalSimulationChanged, whose handler updates
            // IsSimulationActive and command availability.
            var response = await _physicalDeviceViewModel.RenlanixService.WriteGlobalSimulationAsync(true);
            CheckShowError(response);

            IsBusy = false;

            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Maps a mode to a pair of writes: red on or off, and white at 0, full ushort.MaxValue or
        /// the stored level. Nothing is sent unless backlight is in the simulation and a simulation
        /// is active.
        /// </summary>
        private async void SimulateBacklightMode(BacklightMode backlightMode)
        {
            if (!AddBacklightToSimulationMode) return;

            if (IsSimulationActive)
            {
                switch (backlightMode)
                {
                    // Default turns red off and restores the white level captured when monitoring
                    // started.
                    case BacklightMode.Default:
                        await Simulate(BacklightRed, false);
                        await Simulate(BacklightWhite, _backlightWhitePwmValue);
                        break;
                    case BacklightMode.Off:
                        await Simulate(BacklightRed, false);
                        await Simulate(BacklightWhite, 0);
                        break;
                    case BacklightMode.White:
                        await Simulate(BacklightRed, false);
                        await Simulate(BacklightWhite, ushort.MaxValue);
                        break;
                    case BacklightMode.Red:
                        await Simulate(BacklightRed, true);
                        await Simulate(BacklightWhite, 0);
                        break;
                    case BacklightMode.WhiteAndRed:
                        await Simulate(BacklightRed, true);
                        await Simulate(BacklightWhite, ushort.MaxValue);
                        break;
                    default:
                        // Only reachable for a value outside the BacklightMode members handled
                        // above; since this method is async void, the exception is not returned to
                        // the property setter.
                        throw new ArgumentOutOfRangeException(nameof(backlightMode), backlightMode, null);
                }
            }
        }
    }
}
