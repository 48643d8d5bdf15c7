/*
 * Wraps one discovered device for a view, holding its connection, tracking a connect in progress
 * and exposing toggle and cancel commands. ToggleConnectAsync either disconnects or calls
 * ConnectAsync, which asks the connection agent for a connection to the device address under a
 * fresh CancellationTokenSource. CancelConnect and Disconnect cancel that source while it exists.
 * Cancellation is swallowed silently, other failures are shown in a message box, and IsConnecting
 * is cleared either way. Dispose tears down the commands and, unless told not to, the connection.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View
{
    public abstract class DeviceViewModelBase<TDevice> : ReactiveObject, IDisposable
        where TDevice : Device
    {
        /// <summary>
        /// Set only while ConnectAsync runs and null otherwise, so the cancel calls on it do
        /// nothing outside a connect.
        /// </summary>
        private CancellationTokenSource _connectionCt;

        protected readonly IConnectionAgent ConnectionAgent;
        /// <summary>
        /// When false, Dispose leaves DeviceConnection open so whoever took it over keeps it.
        /// </summary>
        public bool DisposeDeviceConnection { get; set; } = true;

        public TDevice Device { get; }

        [Reactive]
        public bool IsSelected { get; set; }

        [Reactive]
        public bool IsConnecting { get; private set; }

        /// <summary>
        /// False while no connection object exists; afterwards it reports the connection's own
        /// state.
        /// </summary>
        public bool IsConnected => DeviceConnection?.IsConnected ?? false;

        public string Name => Device.Name;

        public string Address => Device.Address;

        public IDeviceConnection DeviceConnection { get; private set; }

        public ReactiveCommand<RxVoid, RxVoid> ToggleConnectCommand { get; }

        public ReactiveCommand<RxVoid, RxVoid> CancelCommand { get; }

        [SuppressMessage("ReSharper", "InconsistentNaming")]
        protected CompositeDisposable CompositeDisposable = new CompositeDisposable();

        public DeviceViewModelBase(TDevice device, IConnectionAgent connectionAgent)
        {
            ConnectionAgent = connectionAgent;
            Device = device;
            ToggleConnectCommand = ReactiveCommand.CreateFromTask(ToggleConnectAsync).DisposeWith(CompositeDisposable);
            // Cancel is executable only while IsConnecting is true.
            CancelCommand = ReactiveCommand.Create(CancelConnect, this.WhenAnyValueUnsafe(x => x.IsConnecting))
                .DisposeWith(CompositeDisposable);
        }

        public void CancelConnect()
        {
            _connectionCt?.Cancel();
        }

        public async Task ConnectAsync()
        {
            IsConnecting = true;

            _connectionCt = new CancellationTokenSource();
            try
            {
                // On cancellation or error DeviceConnection keeps its previous value, which is
                // null when reached through ToggleConnectAsync.
                DeviceConnection = await ConnectionAgent.ConnectAsync(Address, _connectionCt.Token);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception x)
            {
                CopyableMessageBox.Show(Application.Current.MainWindow, x);
            }

            // Runs after success, cancellation and a shown error alike, so the token source is
            // released and IsConnecting cleared whatever the outcome.
            _connectionCt?.Dispose();
            _connectionCt = null;

            IsConnecting = false;
        }

        /// <summary>
        /// Awaits the "IsConnecting" property to be false if it is currently "true". Useful for awaiting the "ConnectAsync".
        /// </summary>
        /// <returns>A task containing nothing.</returns>
        public async Task AwaitConnecting()
        {
            // With no connect in progress it completes at once; otherwise it completes on the
            // first false value IsConnecting takes.
            if (!IsConnecting) return;
            await this.WhenAnyValueUnsafe(x => x.IsConnecting).Where(x => !x).Take(1);
        }

        public void Disconnect()
        {
            DeviceConnection?.Dispose();
            DeviceConnection = null;
            // Also signals a connect still in flight to stop; if that surfaces as
            // OperationCanceledException, ConnectAsync ignores it.
            _connectionCt?.Cancel();
        }

        private async Task ToggleConnectAsync()
        {
        
            // The branch depends on whether a connection object exists, not on IsConnected, so a
            // dropped but undisposed connection is disconnected rather than reconnected.
            if (DeviceConnection != null)
            {
                Disconnect();
                IsSelected = false;
            }
            else
            {
                await ConnectAsync();
                // Selection follows the outcome, so a cancelled or failed connect leaves the
                // device unselected.
                IsSelected = IsConnected;

            }
        }

        public void Dispose()
        {
            if (DisposeDeviceConnection)
            {
                DeviceConnection?.Dispose();
            }
       
            // Clear disposes the commands; nulling the field makes a second Dispose skip this
            // cleanup through the null-conditional calls.
            CompositeDisposable?.Clear();
            CompositeDisposable?.Dispose();
            CompositeDisposable = null;
        }
    }
}
