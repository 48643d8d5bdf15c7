/*
 * Backs the status and simulation window for a device. It builds one row per usable device port,
 * initializes the rows, and sorts them into an inputs panel and an outputs panel. Init runs when
 * the view loads. For each port it finds a visible menu entry, skips ports whose selected data
 * source is null, 0 or 372, and creates a digital or analog row depending on the port type. The
 * two panels lock each other, so switching simulation on in one disables the other's simulation
 * button. Closing by OK or cancel removes every handler added in the constructor and uninitializes
 * both panels before the base close runs.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public class StatusSimulationInterfaceViewModel : BaseWindowViewModel
    {
        private readonly DeviceConfigViewModel _deviceConfigViewModel;

        #region Constructors/Destructors

        public StatusSimulationInterfaceViewModel(DeviceConfigViewModel deviceConfigViewModel)
        {
            _deviceConfigViewModel = deviceConfigViewModel;

            //Inputs
            StatusPortsViewModelInputs = new StatusPortsViewModel(deviceConfigViewModel);
            // Each handler attached in this constructor is detached again in Uninit.
            StatusPortsViewModelInputs.PropertyChanged += StatusPortsViewModelInputsOnPropertyChanged;
            // Both simulation buttons start enabled; afterwards only the other panel's
            // SimulationOn changes them.
            StatusPortsViewModelInputs.EnableSimulationButton = true;

            //Outputs
            StatusPortsViewModelOutputs = new StatusPortsViewModel(deviceConfigViewModel);
            StatusPortsViewModelOutputs.PropertyChanged += StatusPortsViewModelOutputsOnPropertyChanged;
            StatusPortsViewModelOutputs.EnableSimulationButton = true;

            //changed title
            LocalizationService.Instance.LanguageChanged += LanguageChanged;
            _deviceConfigViewModel.PropertyChanged += DeviceConfigViewModel_PropertyChanged;
            
            // The physical device model is subscribed only when one exists, and Uninit checks
            // HasPhysicalDevice again before unsubscribing.
            if (_deviceConfigViewModel.HasPhysicalDevice)
            {
                _deviceConfigViewModel.PhysicalDeviceViewModel.PropertyChanged += PhysicalDeviceViewModel_PropertyChanged;
            }
            
            UpdateTitle();
        }

        #endregion

        #region Public Methods

        public async Task Init()
        {
            BusyMessage = SoftwareTexts.T_StatusSimulationInterfaceViewModel_StatusInformationIsCollected;                        
            // IsBusy is set back to false only after every row has been built, initialized and
            // placed.
            IsBusy = true;

            //get parameters
            var tmpVMList = new List<IOPortInfoViewModel>();
            foreach (var devicePortInfo in _deviceConfigViewModel.RenlanixDeviceInfoService.DevicePortInfos)
            {
                //get dataobject from menu
                var tmpIteml =
                    _deviceConfigViewModel.RenlanixDeviceInfoService.DefinitionService.MenuRepositoryRenlanix.MenuFlatList
                        .WhereCast<MenuItemDataObject>().Where(x =>
                            x.DataObject.ID ==
                            DataObjectHelper.GetIdentifier(devicePortInfo.ValueParameterId)).ToList();
                if (tmpIteml.Any())
                {
                    MenuItemDataObject selectedItem = null;
                    // The menu can list several entries for the same port parameter. Their
                    // visibility rules are read one at a time, and the loop stops at the first
                    // visible entry. If no entry is visible, the port gets no row.
                    foreach (var item in tmpIteml)
                    {
                        await item.ReadAllRuleParametersAndUpdateVisibility();
                        if (item.IsVisible)
                        {
                            selectedItem = item;
                            break;
                        }
                    }

                    if (selectedItem != null)
                    {
                        // The direct cast expects the visible entry's data object to be an
                        // enum-valued object, whose UiValue is the selected data source id.
                        var dataObjectToShow = (DataObjectRenlanix<DataObjectValueEnum>)selectedItem.DataObject;
                        // The value is read from the device only if it has not been initialized
                        // yet.
                        if (!dataObjectToShow.Value.Initialized)
                            await dataObjectToShow.ReadValueAsync();

                        var selectedDataSourceId = dataObjectToShow.Value.UiValue;
                        // For example, a selected id of 5 on a digital port creates an
                        // IOPortInfoDigitalViewModel, while an id of 0 on any port creates no row.
                        if (selectedDataSourceId != null && selectedDataSourceId != 0 && selectedDataSourceId != 372)
                        {
                            switch (devicePortInfo.DevicePortType)
                            {
                                case DevicePortType.Digital:
                                    tmpVMList.Add(new IOPortInfoDigitalViewModel(dataObjectToShow, devicePortInfo,
                                        _deviceConfigViewModel.RenlanixService,
                                        _deviceConfigViewModel.RenlanixDeviceInfoService));
                                    break;
                                case DevicePortType.Analog:
                                    tmpVMList.Add(new IOPortInfoAnalogViewModel(dataObjectToShow, devicePortInfo,
                                        _deviceConfigViewModel.RenlanixService,
                                        _deviceConfigViewModel.RenlanixDeviceInfoService));
                                    break;
                                case DevicePortType.None:
                                    break;
                                default:
                                    // A port type of None simply skips the port; any other unknown
                                    // type aborts Init with an exception.
                                    throw new ArgumentOutOfRangeException();
                            }
                            selectedItem = null;
                        }
                    }
                }
            }

            // Rows are initialized one after another before any is added to a panel. Panels
            // therefore receive only rows whose Init has finished, including rows that Init marked
            // invalid.
            foreach (var vieModel in tmpVMList)
            {
                await vieModel.Init();
            }

            // Each row goes into at most one list, chosen by its class and its IO direction. A row
            // whose direction is neither In nor Out is not shown.
            tmpVMList.Where(x => x is IOPortInfoDigitalViewModel && x.DevicePortInfo.DeviceIoType == DeviceIOType.In)
                .ToList()
                .ForEach(x => StatusPortsViewModelInputs.IOPortInfoDigitalViewModels.Add(x));
            tmpVMList.Where(x => x is IOPortInfoDigitalViewModel && x.DevicePortInfo.DeviceIoType == DeviceIOType.Out)
               .ToList()
               .ForEach(x => StatusPortsViewModelOutputs.IOPortInfoDigitalViewModels.Add(x));

            tmpVMList.Where(x => x is IOPortInfoAnalogViewModel && x.DevicePortInfo.DeviceIoType == DeviceIOType.In)
               .ToList()
               .ForEach(x => StatusPortsViewModelInputs.IOPortInfoAnalogViewModels.Add(x));

            tmpVMList.Where(x => x is IOPortInfoAnalogViewModel && x.DevicePortInfo.DeviceIoType == DeviceIOType.Out)
               .ToList()
               .ForEach(x => StatusPortsViewModelOutputs.IOPortInfoAnalogViewModels.Add(x));

            IsBusy = false;
        }

        #endregion

        #region Public Properties

        public StatusPortsViewModel StatusPortsViewModelInputs { get; }
        public StatusPortsViewModel StatusPortsViewModelOutputs { get; }

        private string _title;

        public string Title
        {
            get => _title;
            set => Set(nameof(Title), ref _title, value);
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// The base close is deferred until the handlers are removed and both panels have
        /// uninitialized.
        /// </summary>
        protected override async void CloseCancel()
        {
            await Uninit();

            base.CloseCancel();
        }

        protected override async void CloseOK()
        {
            await Uninit();

            base.CloseOK();
        }

        /// <summary>
        /// Init starts only once the view has loaded; this handler returns at the first await
        /// inside Init.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            await Init();
        }

        private void PhysicalDeviceViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // When the physical device model raises a change named DisplayName, the title is
            // rebuilt from that model's FullDisplayName.
            if (e.PropertyName == nameof(DeviceConfigViewModel.DisplayName))
            {
                UpdateTitle();
            }
        }

        private void DeviceConfigViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DeviceConfigViewModel.DisplayName))
            {
                UpdateTitle();
            }
        }

        private void LanguageChanged(object sender, EventArgs e)
        {
            UpdateTitle();
        }

        private void UpdateTitle()
        {
            // For example, a ribbon text "Status" and a device name "Pump 1" give the title
            // "Status - Pump 1".
            Title = SoftwareTexts.T_Ribbon_StatusInterface + " - " + (_deviceConfigViewModel.HasPhysicalDevice
                        ? _deviceConfigViewModel.PhysicalDeviceViewModel.FullDisplayName
                        : _deviceConfigViewModel.DisplayName);
        }

        private void StatusPortsViewModelOutputsOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(StatusPortsViewModel.SimulationOn))
            {
                // Turning simulation on for the outputs disables the inputs' button, and turning
                // it off enables it again; the inputs handler mirrors this.
                StatusPortsViewModelInputs.EnableSimulationButton = !StatusPortsViewModelOutputs.SimulationOn;
            }
        }

        private void StatusPortsViewModelInputsOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(StatusPortsViewModel.SimulationOn))
            {
                StatusPortsViewModelOutputs.EnableSimulationButton = !StatusPortsViewModelInputs.SimulationOn;
            }
        }

        #endregion

        #region Private Methods

        private async Task Uninit()
        {
            // Detaching here stops the panels, the language service and the device models from
            // calling back into this window after it closes.
            StatusPortsViewModelInputs.PropertyChanged -= StatusPortsViewModelInputsOnPropertyChanged;
            StatusPortsViewModelOutputs.PropertyChanged -= StatusPortsViewModelOutputsOnPropertyChanged;

            LocalizationService.Instance.LanguageChanged -= LanguageChanged;
            _deviceConfigViewModel.PropertyChanged -= DeviceConfigViewModel_PropertyChanged;

            if (_deviceConfigViewModel.HasPhysicalDevice)
            {
                _deviceConfigViewModel.PhysicalDeviceViewModel.PropertyChanged -= PhysicalDeviceViewModel_PropertyChanged;
            }

            // Outputs are uninitialized before inputs, each awaited in turn.
            await StatusPortsViewModelOutputs.Uninit();
            await StatusPortsViewModelInputs.Uninit();
        }

        #endregion
    }
}
