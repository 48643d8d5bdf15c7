/*
 * Connects actuators from the UI. The selected connection type drives DiscoverCmd, which finds
 * device links through DeviceConnectorViewModel and passes them to ConnectToDevices. Each link
 * becomes an Actuator via ActuatorConnector, is initialized, and is wrapped in an
 * ActuatorViewModel that is added to Actuators. ConnectingObs and CurrentConnection report
 * progress, while ConnectingCancelledObs and the shared _cts carry a user cancel. Every discovery
 * or connect method replaces _cts with a fresh source, so CancelConnect affects only the latest
 * attempt. Connection failures are reported through message boxes.
 */
using System.Reactive.Disposables.Fluent;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Actuators.Common.Logic.Connector;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DeviceConnection.FX.View;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Seven
{
    /// <summary>
    /// Owns the ActuatorViewModel instances it adds, and DisposeImpl disposes every one still
    /// listed.
    /// </summary>
    public class ActuatorConnectorViewModel : DisposableReactiveObject
    {
        /// <summary>
        /// The BehaviorSubject for the IsConnecting property.
        /// </summary>
        public BehaviorSubjectEx<bool> ConnectingObs { get; } = new BehaviorSubjectEx<bool>(false);

        /// <summary>
        /// The BehaviorSubject for the IsConnectingCancelled property.
        /// </summary>
        public BehaviorSubjectEx<bool> ConnectingCancelledObs { get; } = new BehaviorSubjectEx<bool>(false);

        /// <summary>
        /// The currently established connection.
        /// </summary>
        public BehaviorSubjectEx<IDeviceConnection> CurrentConnection { get; } = new BehaviorSubjectEx<IDeviceConnection>(null);

        /// <summary>
        /// The actuator connection types available to select in the UI.
        /// </summary>
        public TranslatableSelectableList<ConnectionType> ConnectionTypes { get; }

        /// <summary>
        /// Gives access to the connected actuators.
        /// </summary>
        public ObservableCollection<ActuatorViewModel> Actuators { get; } = new ObservableCollection<ActuatorViewModel>();

        /// <summary>
        /// Turns a device link into an Actuator, and also supplies the connection types offered in
        /// ConnectionTypes.
        /// </summary>
        private readonly ActuatorConnector _actuatorConnector;
        private ReactiveCommand<RxVoid, RxVoid> _discoverCmd;
        /// <summary>
        /// Created lazily on first access and registered with CompositeDisposable, so it is
        /// disposed with the view model. Discovery results go straight into ConnectToDevices, and
        /// any exception from either step is shown to the user instead of leaving the command.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> DiscoverCmd => _discoverCmd ?? (_discoverCmd = ReactiveCommand.CreateFromTask(async () =>
        {
            try
            {
                // ConfigureAwait(true) keeps the continuation on the UI context, because
                // ConnectToDevices changes the bound Actuators collection and shows message boxes.
                var connectedDevice = await DiscoverAndConnectDevicesAsync(ConnectionTypes.SelectedItemGeneric.Value).ConfigureAwait(true);
                await ConnectToDevices(connectedDevice);
            }
            catch (Exception e)
            {
                // A PlatformNotSupportedException during a Bluetooth discovery gets the dedicated
                // Bluetooth-not-found message. Any other exception, or the same exception on
                // another connection type, goes to the copyable box with the exception details.
                if (e is PlatformNotSupportedException && ConnectionTypes.SelectedItemGeneric != null && ConnectionTypes.SelectedItemGeneric.Value == ConnectionType.Bluetooth)
                {
                    MessageBoxEx.Show(Application.Current.MainWindow,
                        SoftwareTexts.T_DeviceDiscovery_BluetoothNotFoundMessage, SoftwareTexts.T_DeviceDiscovery_BluetoothNotFoundTitle,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    CopyableMessageBox.Show(Application.Current.MainWindow, e);
                }
            }

        }).DisposeWith(CompositeDisposable));
        /// <summary>
        /// Shared cancellation source. It is replaced at the start of each discovery or connect
        /// call, cancelled by CancelConnect, and polled by ConnectToDevices and ConnectToDevice. It
        /// stays null until the first of those calls.
        /// </summary>
        private CancellationTokenSource _cts;

        public ActuatorConnectorViewModel(ActuatorConnector actuatorConnector)
        {
            _actuatorConnector = actuatorConnector;
            // CreateConnectionTypes filters out Virtual, so it cannot be chosen in the UI.
            ConnectionTypes = CreateConnectionTypes(actuatorConnector.ConnectionTypes);
        }

        /// <summary>
        /// Connects each non-null link in order, publishing the current link through
        /// CurrentConnection while ConnectingObs is true. Links whose actuator fails are disposed
        /// and flagged. Null entries in the list also count as failures, so a single summary error
        /// follows if either happened.
        /// </summary>
        public async Task ConnectToDevices(List<IDeviceConnection> connectedDevices)
        {
            var error = false;
            ConnectingObs.GetSubject(nameof(ConnectToDevices)).OnNext(true);

            // ToList snapshots the filtered links so the loop works on a fixed set.
            foreach (var deviceConnection in connectedDevices.Where(x => x != null).ToList())
            {
                CurrentConnection.GetSubject(nameof(ConnectToDevices)).OnNext(deviceConnection);
                Actuator actuator = null;

                // A cancel requested between devices skips the remaining connection attempts and
                // releases their links.
                if (_cts?.IsCancellationRequested == true)
                {
                    deviceConnection.Dispose();
                    continue;
                }

                // A failure during connect or initialization disposes any partly built actuator
                // and shows an error at once. It then falls through to the null-actuator path
                // below, which disposes the link.
                try
                {
                    actuator = await _actuatorConnector.ConnectAsync(deviceConnection, null, null).ConfigureAwait(true);
                    if (actuator != null)
                    {
                        await actuator.InitializationService.StartInitialization().ConfigureAwait(true);
                    }
                }
                catch (Exception)
                {
                    actuator?.Dispose();
                    actuator = null;
                    MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_CommunicationInterface_ConnectionFailed_236, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                // A cancel arrived while this device was connecting: the new actuator is
                // disconnected and disposed, and it is never added to Actuators.
                if (_cts?.IsCancellationRequested == true && actuator != null)
                {
                    await actuator.DisconnectAsync().ConfigureAwait(true);
                    actuator.Dispose();
                    continue;
                }

                if (actuator != null && !CheckActuatorFirmwareVersion(actuator))
                {
                    actuator.Dispose();
                    actuator = null;
                }

                if (actuator == null)
                {
                    deviceConnection.Dispose();
                    error = true;
                }
                else
                {
                    // InitAfterConnection is awaited before the view model is added, so Actuators
                    // only receives initialized entries.
                    var actVM = new ActuatorViewModel(actuator, _actuatorConnector, deviceConnection.DeviceConnectionInfo);
                    await actVM.InitAfterConnection().ConfigureAwait(true);
                    Actuators.Add(actVM);

                    if (_cts?.IsCancellationRequested == true)
                    {
                        continue;
                    }
                    else
                    {
                        actuator = null;
                    }
                }
            }

            // A cancel at any point undoes the whole list. Every actuator in Actuators, including
            // ones present before this call, is disconnected and disposed, and the list is
            // cleared.
            if (_cts?.IsCancellationRequested == true)
            {
                foreach (var actVM in Actuators)
                {
                    await actVM.DisconnectAsync().ConfigureAwait(true);
                    actVM.Dispose();
                }

                Actuators.Clear();
            }

            // The progress state is reset only after the cancel cleanup, so the UI stays in
            // connecting mode until the actuators are released.
            ConnectingObs.GetSubject(nameof(ConnectToDevices)).OnNext(false);
            CurrentConnection.GetSubject(nameof(ConnectToDevices)).OnNext(null);

            // Example: three links where one is null and one fails produce one summary message
            // here, not one per failure.
            if (error || connectedDevices.Any(x => x == null))
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_ActuatorConnectorViewModel_ConnectionWithAtLeastOneDeviceCouldNotBeEstablished);
            }
        }

        /// <summary>
        /// Single-link form of ConnectToDevices without the cancel checks. It returns true only
        /// when an ActuatorViewModel was added.
        /// </summary>
        public async Task<bool> ConnectToDevice(IDeviceConnection deviceConnection)
        {
            // A null link means no connection was made, and the error is not shown when the user
            // cancelled.
            if (deviceConnection == null)
            {
                if (!_cts.IsCancellationRequested)
                {
                    MessageBoxEx.ShowError(SoftwareTexts.T_PhysicalDeviceViewModel_TheConnectionCouldntBeEstablished);
                }
                return false;
            }

            var error = false;
            var result = false;

            ConnectingObs.GetSubject(nameof(ConnectToDevice)).OnNext(true);
            CurrentConnection.GetSubject(nameof(ConnectToDevice)).OnNext(deviceConnection);
            Actuator actuator = null;

            try
            {
                actuator = await _actuatorConnector.ConnectAsync(deviceConnection, null, null).ConfigureAwait(true);
                if (actuator != null)
                {
                    await actuator.InitializationService.StartInitialization().ConfigureAwait(true);
                }
            }
            catch (Exception)
            {
                actuator?.Dispose();
                actuator = null;
                MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_CommunicationInterface_ConnectionFailed_236, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            if (actuator != null && !CheckActuatorFirmwareVersion(actuator))
            {    
                actuator.Dispose();
                actuator = null;
            }

            if (actuator == null)
            {               
                deviceConnection.Dispose();
                error = true;
            }
            else
            {
                var actVM = new ActuatorViewModel(actuator, _actuatorConnector, deviceConnection.DeviceConnectionInfo);
                await actVM.InitAfterConnection().ConfigureAwait(true);
                Actuators.Add(actVM);
                result = true;
            }

            ConnectingObs.GetSubject(nameof(ConnectToDevice)).OnNext(false);
            CurrentConnection.GetSubject(nameof(ConnectToDevice)).OnNext(null);

            // A connect that throws ends with two messages: the connection-failed box from the
            // catch, and this general error after the progress state is cleared.
            if (error)
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_PhysicalDeviceViewModel_TheConnectionCouldntBeEstablished);
            }

            return result;
        }

        /// <summary>
        /// Removing first means the list never holds a disposed entry.
        /// </summary>
        public void RemoveAndDispose(ActuatorViewModel actuatorViewModel)
        {
            Actuators.Remove(actuatorViewModel);
            actuatorViewModel.Dispose();
        }

        /// <summary>
        /// Clears the cancelled flag and creates a new _cts before delegating, so a cancel from an
        /// earlier attempt does not carry into this one. The returned link may be null.
        /// </summary>
        public async Task<IDeviceConnection> ConnectSerialDeviceAsync(string preferredDeviceAddress, string preferredDeviceName, int baudRate)
        {
            ConnectingCancelledObs.GetSubject(nameof(ConnectSerialDeviceAsync)).OnNext(false);
            _cts = new CancellationTokenSource();
            return (await DeviceConnectorViewModel.ConnectSerialDeviceAsync(_cts.Token, preferredDeviceAddress, preferredDeviceName, baudRate).ConfigureAwait(true));
        }

        public async Task<IDeviceConnection> ConnectSerialInfraredDeviceAsync(string preferredDeviceAddress, string preferredDeviceName)
        {
            ConnectingCancelledObs.GetSubject(nameof(ConnectSerialInfraredDeviceAsync)).OnNext(false);
            _cts = new CancellationTokenSource();
            return (await DeviceConnectorViewModel.ConnectSerialInfraredDeviceAsync(_cts.Token, preferredDeviceAddress, preferredDeviceName).ConfigureAwait(true));
        }

        public async Task<IDeviceConnection> ConnectBtDeviceAsync(string preferredDeviceAddress, bool isLowEnergy, string preferredDeviceName)
        {
            ConnectingCancelledObs.GetSubject(nameof(ConnectBtDeviceAsync)).OnNext(false);
            _cts = new CancellationTokenSource();
            return (await DeviceConnectorViewModel.ConnectBluetoothDeviceAsync(_cts.Token, preferredDeviceAddress, isLowEnergy, preferredDeviceName).ConfigureAwait(true));
        }

        /// <summary>
        /// Signals the cancel both to observers of ConnectingCancelledObs and to whichever call
        /// holds _cts.Token. ConnectToDevices checks the same source between devices and after
        /// them.
        /// </summary>
        public void CancelConnect()
        {
            ConnectingCancelledObs.GetSubject(nameof(CancelConnect)).OnNext(true);
            _cts.Cancel();
        }

        /// <summary>
        /// ToList copies the list so disposal cannot disturb the enumeration. Unlike the cancel
        /// path in ConnectToDevices, the actuators are disposed without disconnecting first.
        /// </summary>
        protected override void DisposeImpl()
        {
            // Dispose the actuators
            Actuators.ToList().ForEach(x => { x.Dispose(); });
            Actuators.Clear();
        }

        private async Task<List<IDeviceConnection>> DiscoverAndConnectDevicesAsync(ConnectionType connectionType)
        {
            ConnectingCancelledObs.GetSubject(nameof(DiscoverAndConnectDevicesAsync)).OnNext(false);
            _cts = new CancellationTokenSource();
            // The returned list may contain null entries, and ConnectToDevices counts those as
            // failures.
            return (await DeviceConnectorViewModel.DiscoverAndConnectAsync(connectionType, _cts.Token, true, true).ConfigureAwait(true));
        }

        /// <summary>
        /// Each remaining type is labelled with a translatable string from its text id, and the
        /// input order is kept.
        /// </summary>
        private TranslatableSelectableList<ConnectionType> CreateConnectionTypes(List<ConnectionType> connectionTypes)
        {
            var ct = new List<TranslatableValueDisplayItem<ConnectionType>>();
            connectionTypes.ForEach(x =>
            {
                if (x != ConnectionType.Virtual)
                {
                    var textId = x.GetTextId();
                    ct.Add(new TranslatableValueDisplayItem<ConnectionType>(x, new TranslatableString(textId)));
                }
            });
            return new TranslatableSelectableList<ConnectionType>(ct);
        }

        private bool CheckActuatorFirmwareVersion(Actuator actuator)
        {
            return true;
        }
    }
}
