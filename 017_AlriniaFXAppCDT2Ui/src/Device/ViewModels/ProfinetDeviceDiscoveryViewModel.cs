/*
 * Discovery view model for the Profinet connection type that stores the adapter name, settings and
 * search mask it is given. It doesn't override StartDiscoveryAsync, so the discovery run itself
 * comes from the base class.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public class ProfinetDeviceDiscoveryViewModel : DeviceDiscoveryViewModel
    {
        private readonly string _searchMask;
        private readonly CDT2Settings _cdt2Settings;
        private readonly string _adapterName;

        public ProfinetDeviceDiscoveryViewModel(
            Alrinia.Common.Service.Renlanix.Services.Device.ServiceType serviceType,
            ConnectionType connectionType,
            List<PhysicalDeviceViewModel> allPhysDeviceInstances,
            RecentFilesService recentFilesService,
            CDT2Settings cdt2Settings,
            PermissionService permissionService,
            string adapterName,
            string searchMask) :
            base(serviceType, connectionType, allPhysDeviceInstances, recentFilesService, cdt2Settings,
                permissionService)
        {
            _searchMask = searchMask;
            _cdt2Settings = cdt2Settings;
            _adapterName = adapterName;
        }

        /// <summary>
        /// Delegates to the base overload with true, as the other discovery view models do.
        /// </summary>
        protected override async void CloseOK()
        {
            CloseOK(true);
        }

        /// <summary>
        /// Clear-history is available only when no discovery is running.
        /// </summary>
        protected override bool CanExecuteClearHistoryCommand => !IsDiscovering;
    }
}
