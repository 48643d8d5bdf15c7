/*
 * Lets the user pick how to reach a device, then runs the matching discovery dialog and returns
 * the device connections it produces. GetDeviceConnections builds a connector with Bluetooth,
 * serial and infrared-serial support. It hands that connector to a fresh instance of this view
 * model, so the connector's supported types fill ConnectionTypes. It restores the previously
 * chosen type from a per-user config file and shows the chooser modally. The confirmed choice is
 * saved and routed to a Bluetooth or serial discovery window, while a cancel or any thrown error
 * yields null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Alrinia.Client.Modules.Actuators.Common.Logic.Connector;
using Alrinia.Client.Modules.Actuators.FX.Logic;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.View;
using Alrinia.Client.Modules.DeviceConnection.FX.View.Bluetooth;
using Alrinia.Client.Modules.DeviceConnection.FX.View.Serial;
using Alrinia.Client.Modules.DeviceConnection.FX.View.Serial.Infrared;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTextsPridatra;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using ReactiveUI.Fody.Helpers;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using System.IO;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.PlainDeviceConnector
{
    public class PlainDeviceConnectorViewModel : BaseWindowViewModel
    {
        private readonly ActuatorConnector _actuatorConnector;

        /// <summary>
        /// Extra text shown in the chooser; GetDeviceConnections fills it only when showWarning is
        /// true.
        /// </summary>
        [Reactive]
        public string AdditionalText { get; set; }

        /// <summary>
        /// Choices offered in the chooser, built once in the constructor from the connector's types
        /// with LocalSocket left out.
        /// </summary>
        public TranslatableSelectableList<ConnectionType> ConnectionTypes { get; }
        public ObservableCollection<ActuatorViewModel> Actuators { get; } = new ObservableCollection<ActuatorViewModel>();

        public List<IDeviceConnection> GetDeviceConnections(bool showWarning)
        {
            try
            {
                // Serial ports run at 9600 baud and infrared ports at 57600, both with 8 data
                // bits, no parity, one stop bit and no handshake; the two also differ in the final
                // flag.
                var actuatorConnector = new ActuatorConnectorBuilderFX()
                    .AddBluetoothClassicSupport()
                    .AddBluetoothLowEnergySupport()
                    .AddSerialPortSupport(9600, Handshake.None, Parity.None, 8, StopBits.One, false)
                    .AddInfraredSerialPortSupport(57600, Handshake.None, Parity.None, 8, StopBits.One, true)
                    .Build();

                var window = new PlainDeviceConnectorWindow();
                // A new instance is shown rather than this one, so the selection and warning text
                // are set on that instance and read back from it.
                var viewModel = new PlainDeviceConnectorViewModel(actuatorConnector);
                var keyValueFileProvider = new KeyValueFileProvider(Path.Combine(SpecialFolders.RoamingConfigsPath, "PlainDeviceConnector.conf"));
                // ConnectionType.Unknown is the default passed for when no saved type is
                // available.
                var lastConnectionType =  keyValueFileProvider.File.EnumOrDefault("ConnectionType", ConnectionType.Unknown, true);
                // If no item matches the saved type, SelectedItem becomes null; more than one
                // match makes SingleOrDefault throw, which lands in the catch below.
                viewModel.ConnectionTypes.SelectedItem =
                    viewModel.ConnectionTypes.SingleOrDefault(x => x.ValueObject != null && x.ValueObject.Equals(lastConnectionType));
                if (showWarning)
                {
                    // The localized text marks line breaks with the $NEWLINE$ placeholder, which
                    // is turned into real newlines here.
                    viewModel.AdditionalText = SoftwareTextsPridatra.T_WarningPlainDeviceConnection.Replace("$NEWLINE$", "\n");
                }

                // On a false result nothing is saved and the method falls through to return null.
                if (WindowHelper.ShowWindowModal(MainViewModelBase.MainView, window, viewModel))
                {
                    var connectionType = viewModel.ConnectionTypes.SelectedItemGeneric.Value;
                    List<IDeviceConnection> list = null;
                    // The choice is saved before discovery starts, so it is remembered even if the
                    // discovery dialog is later cancelled or fails.
                    keyValueFileProvider.Save("ConnectionType", connectionType.ToString());
                    switch (connectionType)
                    {
                        // Classic and Low Energy share one discovery dialog backed by the UWP
                        // Bluetooth agent.
                        case ConnectionType.Bluetooth:
                        case ConnectionType.BluetoothLE:
                            list = DiscoverAndConnectBluetoothDevice();
                            break;
                        case ConnectionType.Serial:
                        case ConnectionType.SerialInfrared:
                            list = DiscoverAndConnectSerialDevice(connectionType);
                            break;
                        default:
                            // A type with no discovery route throws here; the catch turns this
                            // into an error message and a null result.
                            throw new ArgumentOutOfRangeException(nameof(connectionType), connectionType, null);
                    }

                    return list;
                }
            }
            catch (Exception e)
            {
                // Any exception, including those from the discovery dialogs, is shown with its
                // full text appended, and the method then returns null.
                MessageBoxEx.Show(SoftwareTexts.T_CommunicationInterface_ConnectionFailed_236 + "\n" + e);
            }

            return null;
        }

        /// <summary>
        /// Returns the connections the Bluetooth discovery dialog produced, or null if the dialog
        /// was not confirmed.
        /// </summary>
        private List<IDeviceConnection> DiscoverAndConnectBluetoothDevice()
        {
            var viewModel = new BluetoothDiscoveryViewModel(new DiscoveryManager<DeviceBluetooth>(new DiscoveryAgentBluetoothUwp()), null, true, true);
            return WindowHelper.ShowWindowModal(MainViewModelBase.MainView, new BluetoothDiscoveryWindow(), viewModel)
                ? viewModel.DeviceConnections
                : null;
        }

        private List<IDeviceConnection> DiscoverAndConnectSerialDevice(ConnectionType connectionType)
        {
            // Infrared and plain serial use different view models but share the same window and
            // the same serial-port discovery agent.
            var viewModel = connectionType == ConnectionType.SerialInfrared
                ? new InfraredSerialPortConnectionViewModel(new DiscoveryManager<DeviceSerialPort>(new DiscoveryAgentSerialPort()), null)
                : new SerialPortConnectionViewModel(new DiscoveryManager<DeviceSerialPort>(new DiscoveryAgentSerialPort()), null, true);
            return WindowHelper.ShowWindowModal(MainViewModelBase.MainView, new SerialPortConnectionWindow(), viewModel)
                ? viewModel.DeviceConnections
                : null;
        }

        /// <summary>
        /// Stores the connector and derives the selectable connection types from its list.
        /// </summary>
        public PlainDeviceConnectorViewModel(ActuatorConnector actuatorConnector)
        {
            _actuatorConnector = actuatorConnector;
            ConnectionTypes = CreateConnectionTypes(actuatorConnector.ConnectionTypes);
        }

        protected override void DisposeImpl()
        {
            // Disposes each item from a copied list, so the collection is not enumerated while
            // items are handled, then empties it.
            Actuators.ToList().ForEach(x =>
                                       {
                                           x.Dispose();
                                       });
            Actuators.Clear();
        }

        public void RemoveAndDispose(ActuatorViewModel actuatorViewModel)
        {
            // Removes the view model from Actuators and then disposes it, so the caller must not
            // use it afterwards.
            Actuators.Remove(actuatorViewModel);
            actuatorViewModel.Dispose();
        }

        private async Task<List<IDeviceConnection>> DiscoverAndConnectDevicesAsync(ConnectionType connectionType)
        {
            // Delegates to the shared DeviceConnectorViewModel discovery, passing the default
            // value for the second argument.
            return await DeviceConnectorViewModel.DiscoverAndConnectAsync(connectionType, default, true, true);
        }

        private TranslatableSelectableList<ConnectionType> CreateConnectionTypes(List<ConnectionType> connectionTypes)
        {
            var list = new List<TranslatableValueDisplayItem<ConnectionType>>();
            connectionTypes.ForEach(x =>
                                    {
                                        // LocalSocket is never offered; every other type becomes
                                        // an item whose label is a translatable string from the
                                        // type's text id.
                                        if (x != ConnectionType.LocalSocket)
                                        {
                                            list.Add(new TranslatableValueDisplayItem<ConnectionType>(
                                                         x,
                                                         new TranslatableString(x.GetTextId()),
                                                         null)
                                                    );
                                        }
                                    }
                                   );
            return new TranslatableSelectableList<ConnectionType>(list);
        }
    }
}
