/*
 * Discovers devices through a Modbus SIMA tunneling interface reached over TCP/IP, using the
 * address, port, timeouts and search mask supplied at construction. StartDiscoveryAsync copies
 * these settings into the service's interface, sets the discovery timeout and hands the search
 * mask to DiscoverDevicesAsync. Found devices arrive through the base class's
 * IoServiceOnDiscoveringDevice handler. Any exception, including a service interface of another
 * type, is shown in an information box instead of propagating. IsDiscovering is set for the whole
 * run and also gates clearing the history.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.IO.COM;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels;

public class SimaDeviceDiscoveryViewModel : DeviceDiscoveryViewModel
{
    private TcpIpConfiguration _tcpIpConfiguration;
    private readonly string _searchMask;

    public SimaDeviceDiscoveryViewModel(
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
    /// History can be cleared only while no discovery is running.
    /// </summary>
    protected override bool CanExecuteClearHistoryCommand => !IsDiscovering;

    protected override async void CloseOK()
    {
        // Delegates to the CloseOK(true) overload.
        CloseOK(true);
    }

    public override async Task StartDiscoveryAsync()
    {
        // Marks the run as active and empties the list, so results from an earlier run do not mix
        // with new ones.
        IsDiscovering = true;
        AllDevices.Clear();
        
        try
        {
            // The "as" cast yields null for any other interface type. The throw then lands in the
            // catch below and is shown to the user.
            Alrinia.FX.App.Common.CS2.Core.Modbus.ModbusSimaTunnelingInterface simaTunnelingInterface =
                Service.Interface as Alrinia.FX.App.Common.CS2.Core.Modbus.ModbusSimaTunnelingInterface;

            if (simaTunnelingInterface == null)
            {
                throw new InvalidOperationException("Invalid Communication Interface");
            }

            var ipAddress = _tcpIpConfiguration.IpAddress.ToString();
            Service.SetAdapter(ipAddress);
            simaTunnelingInterface.SettingPortnumber.Value = (int)_tcpIpConfiguration.Port;
            simaTunnelingInterface.SettingReadTimeout.Value = _tcpIpConfiguration.ResponseTimeout;
            simaTunnelingInterface.SettingTunnelDelay.Value = _tcpIpConfiguration.TunnelDelay;
            
            CanClearHistory = Service.CanUseDiscoveryHistory;
            CanClearHistorySave = Service.CanUseDiscoverySave;
            
            // Removing the handler before adding it keeps a single subscription across repeated
            // runs, so each device is reported once.
            Service.DiscoveringDevice -= IoServiceOnDiscoveringDevice; //unsubscribe just in case
            Service.DiscoveringDevice += IoServiceOnDiscoveringDevice;

            // The discovery timeout is forced to 5000 on every run, overriding any previous value.
            Service.Interface.SettingDiscoveryTimeout.Value = 5000;
            await Service.DiscoverDevicesAsync(_searchMask);
        }
        catch (Exception e)
        {
            // The error is shown over the main window as information. Discovery then ends normally
            // rather than rethrowing.
            Client.Modules.ViewTemplates.FX.View.MessageBox.MessageBoxEx.Show(System.Windows.Application.Current.MainWindow
                , e.Message
                , Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Information
                , System.Windows.MessageBoxButton.OK
                , System.Windows.MessageBoxImage.Asterisk);
        }
        // IsDiscovering is cleared on both paths, but commands are re-queried only when no close
        // was requested.
        if (CloseRequested)
        {
            IsDiscovering = false;
            return;
        }
        IsDiscovering = false;
        System.Windows.Input.CommandManager.InvalidateRequerySuggested();
    }
}
