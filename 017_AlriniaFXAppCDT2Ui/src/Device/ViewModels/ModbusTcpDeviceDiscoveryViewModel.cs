/*
 * Runs device discovery over Modbus TCP for the connection dialog. StartDiscoveryAsync requires
 * the service's interface to be the Modbus TCP interface. It sets the adapter from the configured
 * IP address and the port number on the interface, then awaits discovery with the search mask,
 * with found devices reported through the base class's handler. Failures appear in a message box
 * rather than propagating, and IsDiscovering is cleared afterwards either way.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.IO.COM;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.FX.App.CDT2.Ui.Account.Services;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public class ModbusTcpDeviceDiscoveryViewModel : DeviceDiscoveryViewModel
    {
        private readonly TcpIpConfiguration _tcpIpConfiguration;        
        private readonly string _searchMask;

        public ModbusTcpDeviceDiscoveryViewModel(
            Alrinia.Common.Service.Renlanix.Services.Device.ServiceType serviceType,
            ConnectionType connectionType,
            List<PhysicalDeviceViewModel> allPhysDeviceInstances,
            RecentFilesService recentFilesService,
            CDT2Settings cdt2Settings,
            PermissionService permissionService,
            TcpIpConfiguration tcpIpConfiguration,
            string searchMask) :
            base(serviceType, connectionType, allPhysDeviceInstances, recentFilesService, cdt2Settings, permissionService)
        {
            _tcpIpConfiguration = tcpIpConfiguration;
            _searchMask = searchMask;
        }

        /// <summary>
        /// Delegates to the base overload, passing true.
        /// </summary>
        protected override async void CloseOK()
        {
            CloseOK(true);
        }

        /// <summary>
        /// Disabled while discovering and refreshed by the requery at the end of
        /// StartDiscoveryAsync.
        /// </summary>
        protected override bool CanExecuteClearHistoryCommand => !IsDiscovering;

        public override async Task StartDiscoveryAsync()
        {
            IsDiscovering = true;
            AllDevices.Clear();
            
            try
            {
                // A null from the as-cast means another interface type is active, which aborts the
                // run with an error box.
                Alrinia.FX.App.Common.CS2.Core.Modbus.ModbusTcpInterface modbusTcpInterface =
                    Service.Interface as Alrinia.FX.App.Common.CS2.Core.Modbus.ModbusTcpInterface;

                if (modbusTcpInterface == null)
                {
                    throw new InvalidOperationException("Invalid Communication Interface");
                }

                var ipAddress = _tcpIpConfiguration.IpAddress.ToString();
                // The IP address text is used as the adapter identifier.
                Service.SetAdapter(ipAddress);
                modbusTcpInterface.SettingPortnumber.Value = (int)_tcpIpConfiguration.Port;

                CanClearHistory = Service.CanUseDiscoveryHistory;
                CanClearHistorySave = Service.CanUseDiscoverySave;

                // Removing before adding means repeated runs do not attach the handler twice.
                Service.DiscoveringDevice -= IoServiceOnDiscoveringDevice; //unsubscribe just in case
                Service.DiscoveringDevice += IoServiceOnDiscoveringDevice;
                // The discovery timeout is set to the same fixed value on every run, replacing
                // whatever the interface held.
                Service.Interface.SettingDiscoveryTimeout.Value = 5000;
                await Service.DiscoverDevicesAsync(_searchMask);
            }
            catch (Exception e)
            {
                Client.Modules.ViewTemplates.FX.View.MessageBox.MessageBoxEx.Show(System.Windows.Application.Current.MainWindow
                    , e.Message
                    , Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Information
                    , System.Windows.MessageBoxButton.OK
                    , System.Windows.MessageBoxImage.Asterisk);
            }
            // A close requested while discovery ran skips the command requery.
            if (CloseRequested)
            {
                IsDiscovering = false;
                return;
            }
            IsDiscovering = false;
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }
    }
}
