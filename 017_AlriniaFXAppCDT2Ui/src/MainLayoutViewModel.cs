/*
 * Keeps one DeviceLayoutViewModel child per device and opens tool panels inside it, such as device
 * configuration, live view, process data monitor, data object monitor, special motors and
 * maintenance. Each Open method first calls a CreateAndAddDeviceVM overload. That overload returns
 * the existing child matching its key or creates a new one and opens it as the active panel. The
 * keys are serial number, tag, product variant with no serial number, or the
 * PhysicalDeviceViewModel instance. PhysicalDeviceViewModels tracks physical devices whose panels
 * were opened, and the Get methods filter Children to report devices, connected devices and the
 * active device panel.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Account.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Account.Views;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using Alrinia.FX.App.CDT2.Ui.Common.Helper;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Device.Views;
using Alrinia.FX.App.CDT2.Ui.MaintenanceInfo;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.DataObjectMonitor;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceInterfaceInfo;
using Alrinia.FX.App.CDT2.Ui.SpecialMotors.ViewModel;
using Alrinia.FX.App.CDT2.Ui.LiveView;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;
using Alrinia.Common.Service.Renlanix.IO;

namespace Alrinia.FX.App.CDT2.Ui
{
    /// <summary>
    /// Container of device panels. Every device panel reaches Children only through the
    /// CreateAndAddDeviceVM variants, so repeated calls with the same key reuse one panel.
    /// </summary>
    public class MainLayoutViewModel : PanelViewModelCollection
    {
        #region Fields

        /// <summary>
        /// Supplies the UserInfoManager for panels not tied to a physical device. Panels for
        /// physical devices use the device's own DeviceAuthorizationService.UserInfoManager
        /// instead.
        /// </summary>
        private readonly PermissionService _permissionService;

        #endregion

        #region Constructors

        public MainLayoutViewModel(PermissionService permissionService)
        {
            _permissionService = permissionService;
        }

        #endregion

        #region Properties

        public override string TargetName { get; set; }

        /// <summary>
        /// Physical devices currently shown, filled by OpenPhysicalDevice and emptied per device
        /// when its Closed event fires.
        /// </summary>
        public ObservableCollectionEx<PhysicalDeviceViewModel> PhysicalDeviceViewModels { get; } =
            new ObservableCollectionEx<PhysicalDeviceViewModel>();

        #endregion

        #region Methods

        /// <summary>
        /// Opens a default configuration in the panel keyed by product variant without a serial
        /// number, and sets the panel tooltip from defaultConfigInfo.Info.
        /// </summary>
        public void OpenDeviceConfigurationDefault(
            RenlanixDeviceInfoService renlanixDeviceInfoService, RecentFilesService recentFilesService,
            CDT2Settings cdt2Settings, DefaultConfigInfo defaultConfigInfo)
        {
            // Runs before OpenDeviceConfig, so the configuration is opened on a definition service
            // that already holds the default values.
            renlanixDeviceInfoService.DefinitionService.SetDefaultValues();

            // OpenDeviceConfig returns the device panel, so SetCustomToolTip can be chained onto
            // the same panel.
            CreateAndAddDeviceVM(renlanixDeviceInfoService.ProductVariant, _permissionService.UserInfoManager)
                .OpenDeviceConfig(renlanixDeviceInfoService, recentFilesService, cdt2Settings,
                    defaultConfigInfo.FileName).SetCustomToolTip(defaultConfigInfo.Info);
        }

        public void OpenDeviceConfiguration(
            RenlanixDeviceInfoService renlanixDeviceInfoService, RecentFilesService recentFilesService,
            CDT2Settings cdt2Settings, string toolTip = null)
        {
            // The serial number from the definition service becomes the panel key, together with
            // the product type. No variant is passed, so only panels created with a null variant
            // match.
            var serialNo = renlanixDeviceInfoService.DefinitionService.SerialNumber;

            var addDeviceVm = CreateAndAddDeviceVM(serialNo, _permissionService.UserInfoManager,
                renlanixDeviceInfoService.ProductVariant.ProductType).OpenDeviceConfig(renlanixDeviceInfoService,
                recentFilesService, cdt2Settings);
            // A null tooltip leaves whatever tooltip the panel already has.
            if (toolTip != null)
            {
                addDeviceVm.SetCustomToolTip(toolTip);
            }
        }

        /// <summary>
        /// Opens a configuration read from a dataset file. A warning or error is shown and nothing
        /// opens when the dataset has no values or its product type cannot be determined.
        /// </summary>
        public async Task OpenDeviceConfiguration(
            FileDatasetRenlanix userDataset, RecentFilesService recentFilesService,
            CDT2Settings cdt2Settings, bool ignoreMwgParameter = false, string toolTip = null)
        {
            var productType = userDataset.GetProductType();

            // The `is not {Count: > 0}` pattern is true for null or empty, so the check passes if
            // either list has entries. For example, Parameter null with ProcData holding 3 items
            // continues, while both null or both empty stops here.
            if (userDataset.Parameter is not {Count: > 0} && userDataset.ProcData is not {Count: > 0})
            {
                MessageBoxEx.ShowWarning(SoftwareTexts.T_MainLayoutViewModel_NoValuesInConfiguration);
                return;
            }

            // Stops before any panel is created, so an unknown product type never produces a
            // device panel.
            if (productType == ProductType.Unknown)
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_MainLayoutViewModel_OpenDeviceConfiguration_NoValidActuatorTypeFound);
                return;
            }

            // Searches Parameter for the entry whose Id equals the serial number identifier. The
            // result is null when Parameter is null or has no such entry, and the key then falls
            // to a null serial number.
            var serialNumber =
                userDataset.Parameter?.FirstOrDefault(
                    x => x != null && x.Id == DataObjectHelper.GetIdentifier(ParameterId.SerialNumber));

            // OpenDeviceConfigFile is awaited and may yield null, which is why the tooltip is
            // applied only after the null check below.
            var addDeviceVm = (await CreateAndAddDeviceVM(serialNumber?.Value.Trim(),
                _permissionService.UserInfoManager,
                userDataset.GetProductType()).OpenDeviceConfigFile(userDataset, recentFilesService, cdt2Settings,
                ignoreMwgParameter: ignoreMwgParameter));
            if (addDeviceVm != null && toolTip != null)
            {
                addDeviceVm.SetCustomToolTip(toolTip);
            }
        }

        /// <summary>
        /// Shows the physical device's existing DeviceConfigVM in its device panel rather than
        /// building a new configuration view model.
        /// </summary>
        public void OpenDeviceConfiguration(
            PhysicalDeviceViewModel physicalDeviceViewModel)
        {
            CreateAndAddDeviceVM(physicalDeviceViewModel)
                .OpenPanel(physicalDeviceViewModel.DeviceConfigVM, isActive: true);
        }

        /// <summary>
        /// Groups the file under a panel keyed by tag, with product type Unknown and a null
        /// variant.
        /// </summary>
        public async Task OpenFileFromTag(
            FileDatasetRenlanix dataset, string tag, RecentFilesService recentFilesService,
            CDT2Settings cdt2Settings)
        {
            await CreateAndAddDeviceVMFromTag(tag, _permissionService.UserInfoManager)
                .OpenFile(dataset, recentFilesService, cdt2Settings);
        }

        /// <summary>
        /// Opens several snapshot files at once in the tag-keyed panel. fileName is passed on
        /// unchanged to the panel's OpenFiles.
        /// </summary>
        public async Task OpenFilesFromTag(
            List<SnapshotDetailFile> fileNameDict,
            string tag,
            RecentFilesService recentFilesService, CDT2Settings cdt2Settings, string fileName = null)
        {
            await CreateAndAddDeviceVMFromTag(tag, _permissionService.UserInfoManager)
                .OpenFiles(fileNameDict, recentFilesService, cdt2Settings, fileName);
        }

        /// <summary>
        /// Same as OpenFilesFromTag but keyed by serial number with product type Unknown, so it
        /// only reuses panels created with that same combination.
        /// </summary>
        public async Task OpenFiles(
            List<SnapshotDetailFile> fileNameDict,
            string serialNumber,
            RecentFilesService recentFilesService, CDT2Settings cdt2Settings, string fileName = null)
        {
            await CreateAndAddDeviceVM(serialNumber, _permissionService.UserInfoManager)
                .OpenFiles(fileNameDict, recentFilesService, cdt2Settings, fileName);
        }

        /// <summary>
        /// Opens the devices one at a time in list order, and each goes through the duplicate
        /// checks in OpenPhysicalDevice.
        /// </summary>
        public void OpenPhysicalDevices(List<PhysicalDeviceViewModel> physicalDevices)
        {
            foreach (var physicalDevice in physicalDevices)
            {
                OpenPhysicalDevice(physicalDevice);
            }
        }

        /// <summary>
        /// The device is added to PhysicalDeviceViewModels only when the panel's OpenPanel reports
        /// success and the device is not already in the list.
        /// </summary>
        public void OpenPhysicalDevice(PhysicalDeviceViewModel physicalDevice)
        {
            if (!CreateAndAddDeviceVM(physicalDevice).OpenPanel(physicalDevice))
            {
                return;
            }

            // Prevents a second entry, and a second Closed handler, when the same device is opened
            // again.
            if (PhysicalDeviceViewModels.Contains(physicalDevice))
            {
                return;
            }

            PhysicalDeviceViewModels.Add(physicalDevice);

            // Removes the device from the list when it closes, so the collection only holds
            // devices whose panels are still open.
            physicalDevice.Closed += (sender, _) =>
            {
                PhysicalDeviceViewModels.Remove(sender as PhysicalDeviceViewModel);
            };
        }

        /// <summary>
        /// Skips opening when the device panel already shows a live view, so each physical device
        /// gets at most one live view through this method.
        /// </summary>
        public void OpenLiveView(PhysicalDeviceViewModel physicalDevice)
        {
            var addDeviceVm = CreateAndAddDeviceVM(physicalDevice);
            if (addDeviceVm.IsPhysicalDevicePartPanelAlreadyOpened(typeof(LiveViewViewModel)))
            {
                return;
            }

            addDeviceVm.OpenPanel(new LiveViewViewModel(ViewModelLocator.Instance.Settings, physicalDevice,
                ViewModelLocator.Instance.RecentFilesService), isActive: true);
        }

        /// <summary>
        /// Opens a live view in the panel keyed by product variant. This overload creates a new
        /// LiveViewViewModel on every call, with no check for an existing one.
        /// </summary>
        public void OpenLiveView(RenlanixDeviceInfoService renlanixDeviceInfoService)
        {
            CreateAndAddDeviceVM(renlanixDeviceInfoService.ProductVariant, _permissionService.UserInfoManager)
                .OpenPanel(new LiveViewViewModel(ViewModelLocator.Instance.Settings, renlanixDeviceInfoService,
                    ViewModelLocator.Instance.RecentFilesService), isActive: true);
        }

        /// <summary>
        /// Long-term recording is built from the definition service and this class's permission
        /// service, inside the product-variant panel.
        /// </summary>
        public void OpenLongTermRecording(RenlanixDeviceInfoService renlanixDeviceInfoService)
        {
            CreateAndAddDeviceVM(renlanixDeviceInfoService.ProductVariant, _permissionService.UserInfoManager)
                .OpenPanel(
                    new LongTermRecordingViewModel(renlanixDeviceInfoService.DefinitionService,
                        ViewModelLocator.Instance.Settings,
                        _permissionService), isActive: true);
        }

        /// <summary>
        /// The process data monitor receives the device panel's JournalViewModel, so its entries go
        /// to that panel's journal.
        /// </summary>
        public void OpenProcessDataMonitor(PhysicalDeviceViewModel physicalDevice)
        {
            var addDeviceVm = CreateAndAddDeviceVM(physicalDevice);
            if (addDeviceVm.IsPhysicalDevicePartPanelAlreadyOpened(typeof(ProcessDataMonitorViewModel)))
            {
                return;
            }


            addDeviceVm.OpenPanel(new ProcessDataMonitorViewModel(ViewModelLocator.Instance.Settings,
                ViewModelLocator.Instance.RecentFilesService,
                physicalDevice, addDeviceVm.JournalViewModel), isActive: true);
        }


        /// <summary>
        /// Offline form of the process data monitor. It is keyed by product variant and guarded
        /// against a second instance of the same type in that panel.
        /// </summary>
        public void OpenProcessDataMonitor(RenlanixDeviceInfoService renlanixDeviceInfoService)
        {
            var addDeviceVm = CreateAndAddDeviceVM(renlanixDeviceInfoService.ProductVariant,
                _permissionService.UserInfoManager);
            if (addDeviceVm.IsPhysicalDevicePartPanelAlreadyOpened(typeof(ProcessDataMonitorViewModel)))
            {
                return;
            }
            
            addDeviceVm.OpenPanel(new ProcessDataMonitorViewModel(ViewModelLocator.Instance.Settings,
                ViewModelLocator.Instance.RecentFilesService, renlanixDeviceInfoService, addDeviceVm.JournalViewModel),
                isActive: true);
        }

        /// <summary>
        /// Takes permissions from ViewModelLocator.Instance.MainViewModel.User.PermissionService
        /// rather than the field injected into this class.
        /// </summary>
        public void OpenDataObjectMonitor(RenlanixDeviceInfoService renlanixDeviceInfoService)
        {
            var addDeviceVm = CreateAndAddDeviceVM(renlanixDeviceInfoService.ProductVariant,
                _permissionService.UserInfoManager);
            if (addDeviceVm.IsPhysicalDevicePartPanelAlreadyOpened(typeof(DataObjectMonitorViewModel)))
            {
                return;
            }

            addDeviceVm.OpenPanel(new DataObjectMonitorViewModel(
                    ViewModelLocator.Instance.RecentFilesService, renlanixDeviceInfoService,
                    ViewModelLocator.Instance
                        .MainViewModel.User.PermissionService),
                isActive: true);
        }

        /// <summary>
        /// Same guard and permission source as the offline overload, but the monitor is built from
        /// the physical device.
        /// </summary>
        public void OpenDataObjectMonitor(PhysicalDeviceViewModel physicalDevice)
        {
            var addDeviceVm = CreateAndAddDeviceVM(physicalDevice);
            if (addDeviceVm.IsPhysicalDevicePartPanelAlreadyOpened(typeof(DataObjectMonitorViewModel)))
            {
                return;
            }

            addDeviceVm.OpenPanel(new DataObjectMonitorViewModel(physicalDevice,
                    ViewModelLocator.Instance.RecentFilesService,
                    ViewModelLocator.Instance.MainViewModel.User.PermissionService),
                isActive: true);
        }

        /// <summary>
        /// Opens the device interface info view once per physical device panel.
        /// </summary>
        public void OpenDeviceInterfaceInfoCenter(PhysicalDeviceViewModel physicalDevice)
        {
            var addDeviceVm = CreateAndAddDeviceVM(physicalDevice);
            if (addDeviceVm.IsPhysicalDevicePartPanelAlreadyOpened(typeof(DeviceInterfaceInfoViewModel)))
            {
                return;
            }

            addDeviceVm.OpenPanel(new DeviceInterfaceInfoViewModel(ViewModelLocator.Instance.Settings, physicalDevice,
                    ViewModelLocator.Instance.RecentFilesService,
                    ViewModelLocator.Instance.MainViewModel.User.PermissionService),
                isActive: true);
        }

        /// <summary>
        /// Uses the device's own data definition service and RenlanixService.
        /// </summary>
        public void OpenSpecialMotorsOverview(PhysicalDeviceViewModel physicalDevice)
        {
            var addDeviceVm = CreateAndAddDeviceVM(physicalDevice);
            if (addDeviceVm.IsPhysicalDevicePartPanelAlreadyOpened(typeof(SpecialMotorsOverviewViewModel)))
            {
                return;
            }

            addDeviceVm.OpenPanel(
                new SpecialMotorsOverviewViewModel(physicalDevice.RenlanixService.DataDefinitionServiceRenlanix,
                    ViewModelLocator.Instance.MainViewModel.User.PermissionService, physicalDevice.RenlanixService),
                isActive: true);
        }

        /// <summary>
        /// Without a physical device there is no RenlanixService, so null is passed in its place.
        /// </summary>
        public void OpenSpecialMotorsOverview(RenlanixDeviceInfoService renlanixDeviceInfoService)
        {
            CreateAndAddDeviceVM(renlanixDeviceInfoService.ProductVariant, _permissionService.UserInfoManager)
                .OpenPanel(new SpecialMotorsOverviewViewModel(renlanixDeviceInfoService.DefinitionService,
                        ViewModelLocator.Instance.MainViewModel.User.PermissionService, null),
                    isActive: true);
        }

        /// <summary>
        /// Maintenance info uses the UserInfoManager of the device's authorization service,
        /// matching the one given to its device panel.
        /// </summary>
        public void OpenMaintenanceInfo(PhysicalDeviceViewModel physicalDevice)
        {
            var addDeviceVm = CreateAndAddDeviceVM(physicalDevice);
            if (addDeviceVm.IsPhysicalDevicePartPanelAlreadyOpened(typeof(MaintenanceViewModel)))
            {
                return;
            }

            addDeviceVm.OpenPanel(
                new MaintenanceViewModel(physicalDevice.DeviceAuthorizationService.UserInfoManager,
                    physicalDevice), isActive: true);
        }

        /// <summary>
        /// Disconnects devices one after another, awaiting each before the next. Being async void,
        /// it returns to the caller at the first await, and the caller cannot await completion.
        /// </summary>
        public async void CloseConnections()
        {
            foreach (var physicalDevice in GetPhysicalDevices())
            {
                await physicalDevice.Disconnect();
            }
        }

        /// <summary>
        /// Yields the PhysicalDeviceViewModel of each device panel whose HasPhysicalDevice is true.
        /// Panels opened from files or product variants are excluded.
        /// </summary>
        public IEnumerable<PhysicalDeviceViewModel> GetPhysicalDevices()
        {
            return Children.Where(x => x is DeviceLayoutViewModel physicalDeviceViewModel &&
                                       physicalDeviceViewModel.HasPhysicalDevice)
                .Cast<DeviceLayoutViewModel>().Select(x => x.PhysicalDeviceViewModel);
        }

        /// <summary>
        /// Filters GetPhysicalDevices to those whose IsConnected is true at the moment of
        /// enumeration.
        /// </summary>
        public IEnumerable<PhysicalDeviceViewModel> GetConnectedPhysicalDevices()
        {
            return GetPhysicalDevices().Where(x => x.IsConnected);
        }

        public IEnumerable<DeviceLayoutViewModel> GetDevices()
        {
            return Children.Where(x => x is DeviceLayoutViewModel).Cast<DeviceLayoutViewModel>();
        }

        /// <summary>
        /// Returns the first active device panel, or null when none is active or the active child
        /// is not a device panel.
        /// </summary>
        public DeviceLayoutViewModel GetActiveDevicePanel()
        {
            return Children.FirstOrDefault(x => x is DeviceLayoutViewModel && x.IsActive) as DeviceLayoutViewModel;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The lookup requires tag, product type and variant to match. For example, tag "A" with
        /// Unknown and null reuses only a panel created with exactly those values, and otherwise a
        /// new panel named after the tag is opened.
        /// </summary>
        public DeviceLayoutViewModel CreateAndAddDeviceVMFromTag(string deviceTag,
            IUserInfoManager userInfoManager, ProductType productType = ProductType.Unknown,
            int? variant = null)
        {
            var deviceVM = Children.FirstOrDefault(x =>
                x is DeviceLayoutViewModel deviceLayoutViewModel &&
                deviceLayoutViewModel.DeviceTag == deviceTag && deviceLayoutViewModel.ProductType == productType &&
                deviceLayoutViewModel.Variant == variant) as DeviceLayoutViewModel;
            if (deviceVM != null)
            {
                return deviceVM;
            }

            // The serial number is passed as null. DeviceTag is assigned here because the
            // constructor's first argument is used as the display name.
            deviceVM = new DeviceLayoutViewModel(deviceTag, null, productType, variant, userInfoManager)
            {
                DeviceTag = deviceTag
            };

            OpenPanel(deviceVM, isActive: true);
            return deviceVM;
        }

        /// <summary>
        /// Compares serial number with ==, so a null serial matches panels whose SerialNumber is
        /// null. The display name is built from serial number, product type and variant.
        /// </summary>
        public DeviceLayoutViewModel CreateAndAddDeviceVM(string serialNumber,
            IUserInfoManager userInfoManager, ProductType productType = ProductType.Unknown, int? variant = null)
        {
            var deviceVM = Children.FirstOrDefault(x =>
                x is DeviceLayoutViewModel deviceLayoutViewModel && deviceLayoutViewModel.SerialNumber == serialNumber &&
                deviceLayoutViewModel.ProductType == productType && deviceLayoutViewModel.Variant == variant) as
                DeviceLayoutViewModel;
            if (deviceVM != null)
            {
                return deviceVM;
            }

            // A new panel is opened as active, so it moves to the front when created.
            deviceVM = new DeviceLayoutViewModel(
                DisplayNameHelper.CreateDisplayName(serialNumber, productType, variant), serialNumber, productType,
                variant, userInfoManager);
            OpenPanel(deviceVM, isActive: true);
            return deviceVM;
        }

        /// <summary>
        /// The {SerialNumber: null} pattern limits reuse to panels without a serial number. An
        /// offline product-variant request therefore never lands in a panel opened for a specific
        /// serial.
        /// </summary>
        private DeviceLayoutViewModel CreateAndAddDeviceVM(ProductVariant productVariant, IUserInfoManager userInfoManager)
        {
            var deviceVM = Children.FirstOrDefault(x =>
                x is DeviceLayoutViewModel {SerialNumber: null} deviceLayoutViewModel && deviceLayoutViewModel.ProductType == productVariant.ProductType &&
                deviceLayoutViewModel.Variant == productVariant.Variant) as DeviceLayoutViewModel;
            if (deviceVM != null)
            {
                return deviceVM;
            }

            // Display name comes from the product variant itself because there is no serial number
            // or tag.
            deviceVM = new DeviceLayoutViewModel(productVariant.GetDisplayName(), null,
                productVariant.ProductType, productVariant.Variant, userInfoManager);
            OpenPanel(deviceVM, isActive: true);
            return deviceVM;
        }

        /// <summary>
        /// Only panels with HasPhysicalDevice true are considered, matched against the given
        /// PhysicalDeviceViewModel with ==.
        /// </summary>
        private DeviceLayoutViewModel CreateAndAddDeviceVM(PhysicalDeviceViewModel physicalDevice)
        {
            var deviceVM = Children.FirstOrDefault(x =>
                x is DeviceLayoutViewModel
                {
                    HasPhysicalDevice: true
                } deviceLayoutViewModel &&
                deviceLayoutViewModel.PhysicalDeviceViewModel == physicalDevice) as DeviceLayoutViewModel;
            if (deviceVM != null)
            {
                return deviceVM;
            }

            // Takes name, serial number, product type, variant and user info manager from the
            // physical device, so the panel reflects that device's identity and authorization.
            deviceVM = new DeviceLayoutViewModel(
                DisplayNameHelper.CreateDisplayName(physicalDevice.DeviceTag,
                    physicalDevice.RenlanixDeviceInfoService.ProductVariant), physicalDevice.SerialNumber,
                physicalDevice.RenlanixDeviceInfoService.ProductVariant.ProductType,
                physicalDevice.RenlanixDeviceInfoService.ProductVariant.Variant,
                physicalDevice.DeviceAuthorizationService.UserInfoManager);
            OpenPanel(deviceVM, isActive: true);
            return deviceVM;
        }

        /// <summary>
        /// Returns true when any open physical device has a Device.Address equal to the given
        /// device's Address.
        /// </summary>
        private bool IsDeviceAlreadyInList(global::Alrinia.Common.Service.Renlanix.IO.Device physicalDevice)
        {
            return GetPhysicalDevices().ToList().Exists(y => y.Device.Address == physicalDevice.Address);
        }

        #endregion
    }
}
