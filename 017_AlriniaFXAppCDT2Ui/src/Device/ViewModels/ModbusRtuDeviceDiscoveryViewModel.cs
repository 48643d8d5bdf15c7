/*
 * Runs device discovery over a Modbus serial link for the connection dialog. StartDiscoveryAsync
 * checks that the service uses the Modbus COM interface and selects the adapter named by the
 * configured port. It then applies baud rate, parity and stop bits, and awaits discovery with the
 * search mask, while found devices arrive through the base class's handler. Any failure is shown
 * in a message box instead of being thrown, and IsDiscovering is reset on every path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.IO.COM;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public class ModbusRtuDeviceDiscoveryViewModel : DeviceDiscoveryViewModel
    {
        private readonly ComPortConfiguration _comPortConfiguration;
        private readonly string _searchMask;

        public ModbusRtuDeviceDiscoveryViewModel(
            Alrinia.Common.Service.Renlanix.Services.Device.ServiceType serviceType,
            ConnectionType connectionType,
            List<PhysicalDeviceViewModel> allPhysDeviceInstances,
            RecentFilesService recentFilesService,
            CDT2Settings cdt2Settings,
            PermissionService permissionService,
            ComPortConfiguration comPortConfiguration,
            string searchMask) :
            base(serviceType, connectionType, allPhysDeviceInstances, recentFilesService, cdt2Settings, permissionService)
        {
            _comPortConfiguration = comPortConfiguration;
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
        /// Clearing history is disabled while a discovery runs; the requery at the end of
        /// StartDiscoveryAsync refreshes it.
        /// </summary>
        protected override bool CanExecuteClearHistoryCommand => !IsDiscovering;

        public override async Task StartDiscoveryAsync()
        {
            IsDiscovering = true;
            // Results from a previous run are dropped before the new search.
            AllDevices.Clear();

            try
            {
                if (!(Service.Interface is Alrinia.FX.App.Common.CS2.Core.Modbus.ModbusComInterface))
                {
                    throw new InvalidOperationException("Invalid Communication Interface");
                }

                // Adapter names are compared with string.Equals, so the match with the configured
                // port is exact and case-sensitive. No match throws the localized no-port message.
                var adapter =
                    new List<Adapter>(Service.Adapters).FirstOrDefault(x => x.Name.Equals(_comPortConfiguration.Port));

                if (adapter == null)
                {
                    throw new InvalidOperationException(SoftwareTexts.T_ModbusMonitor_NoValidComPortSelected);
                }
                
                CanClearHistory = Service.CanUseDiscoveryHistory;
                CanClearHistorySave = Service.CanUseDiscoverySave;

                Service.CurrentAdapter = adapter;


                // The earlier type check guarantees this match, which only provides a typed
                // reference for the serial settings.
                if (Service.Interface is Alrinia.FX.App.Common.CS2.Core.Modbus.ModbusComInterface modbusComInterface)
                {
                    modbusComInterface.SettingBaudrate.Value = (int)_comPortConfiguration.BaudRate;
                    modbusComInterface.SettingParity.Value = _comPortConfiguration.Parity;
                    modbusComInterface.SettingStopBits.Value = _comPortConfiguration.StopBits;
                }

                // Removing before adding means repeated runs on the same instance do not attach
                // the handler twice.
                Service.DiscoveringDevice -= IoServiceOnDiscoveringDevice; //unsubscribe just in case
                Service.DiscoveringDevice += IoServiceOnDiscoveringDevice;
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
            // When a close was requested during discovery, only the flag is reset and the command
            // requery is skipped.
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
