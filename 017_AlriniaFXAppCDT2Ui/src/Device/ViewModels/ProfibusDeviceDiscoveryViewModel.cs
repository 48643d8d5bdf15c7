/*
 * Runs discovery on a Profibus interface. The single adapter chosen by SetAdapter is configured
 * with bus parameters from the saved fieldbus adapter settings, and the scan is filtered by a
 * search mask. Any failure during setup or scanning is shown in an information box instead of
 * being thrown. On OK it uses the waiting cancel variant before the inherited connection loop.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.Common.CS2.Core;
using Alrinia.FX.App.Common.CS2.Core.Service;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels;

public class ProfibusDeviceDiscoveryViewModel : DeviceDiscoveryViewModel
{
    private readonly string _searchMask;
    private readonly CDT2Settings _cdt2Settings;
    private readonly FbusSettings _fbusSettings;

    public ProfibusDeviceDiscoveryViewModel(ServiceType serviceType, ConnectionType connectionType,
        List<PhysicalDeviceViewModel> allPhysDeviceInstances, RecentFilesService recentFilesService, 
        CDT2Settings cdt2Settings, FbusSettings fbusSettings, PermissionService permissionService,
        string searchMask)
        : base(serviceType, connectionType, allPhysDeviceInstances, recentFilesService, cdt2Settings, permissionService)
    {
        _searchMask = searchMask;
        _cdt2Settings = cdt2Settings;
        _fbusSettings = fbusSettings;
    }

    /// <summary>
    /// Waits for discovery to be cancelled completely before disposing the service and connecting.
    /// </summary>
    protected override async void CloseOK()
    {
        CloseOK(true);
    }

    /// <summary>
    /// Unlike the base rule, an active list clear does not block the command; only a running scan
    /// does.
    /// </summary>
    protected override bool CanExecuteClearHistoryCommand => !IsDiscovering;


    /// <summary>
    /// Each failure, including the interface and adapter checks below, lands in the catch block, so
    /// the scan never throws to the caller.
    /// </summary>
    public override async Task StartDiscoveryAsync()
    {
        IsDiscovering = true;
        AllDevices.Clear();
        try
        {
            if (Service.Interface is not ProfibusInterface profibus)
            {
                throw new InvalidOperationException("Invalid Communication Interface");
            }

            Service.SetAdapter("");

            // Without a current adapter the scan stops before any setting or event subscription
            // changes.
            if (Service.CurrentAdapter == null)
            {
                throw new InvalidOperationException("");
            }

            CanClearHistory = Service.CanUseDiscoveryHistory;
            CanClearHistorySave = Service.CanUseDiscoverySave;

            Service.DiscoveringDevice -= IoServiceOnDiscoveringDevice;
            Service.DiscoveringDevice += IoServiceOnDiscoveringDevice;
            Service.Interface.SettingDiscoveryTimeout.Value = 5000;
            // Bus parameters are copied only when the saved settings are Profibus adapter
            // settings; otherwise the interface keeps its current values. The target rotation time
            // is cast to int.
            if (_fbusSettings.AdapterSavedSettings.Settings is ProfibusAdapterSettings adapterSettings)
            {
                profibus.SettingBaudrate.Value = ConvertBaudrate(adapterSettings.BaudRate.Value);
                profibus.SettingSlotTime.Value = adapterSettings.SlotTime.Value;
                profibus.SettingMinStationDelay.Value = adapterSettings.MinStationDelay.Value;
                profibus.SettingMaxStationDelay.Value = adapterSettings.MaxStationDelay.Value;
                profibus.SettingSetupTime.Value = adapterSettings.SetupTime.Value;
                profibus.SettingTargetRotationTime.Value = (int)adapterSettings.TargetRotationTime.Value;
                profibus.SettingGapUpdateFactor.Value = adapterSettings.GapUpdateFactor.Value;
                profibus.SettingHighestStationAddress.Value = adapterSettings.HighestStationAddress.Value;
                profibus.SettingMaxRetryLimit.Value = adapterSettings.MaxRetryLimit.Value;
            }

            await Service.DiscoverDevicesAsync(_searchMask);
        }
        catch (Exception e)
        {
            // The box is owned by the application's main window, not by this view.
            MessageBoxEx.Show(Application.Current.MainWindow, e.Message, SoftwareTexts.T_Information,
                MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        // Same ending as the base scan: after disposal, commands are not re-queried.
        if (CloseRequested)
        {
            IsDiscovering = false;
            return;
        }
        IsDiscovering = false;
        CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// Maps the saved baud rate index 0 to 3 to 93750, 187500, 500000 and 750000 baud; any other
    /// value gives 1500000. For example, 2 gives Baud500000, and 7 or -1 gives Baud1500000.
    /// </summary>
    private ProfibusBaudrate ConvertBaudrate(int baudrate)
    {
        switch (baudrate)
        {
            case 0: return ProfibusBaudrate.Baud93750;
            case 1: return ProfibusBaudrate.Baud187500;
            case 2: return ProfibusBaudrate.Baud500000;
            case 3: return ProfibusBaudrate.Baud750000;
            default: return ProfibusBaudrate.Baud1500000;
        }
    }
}
