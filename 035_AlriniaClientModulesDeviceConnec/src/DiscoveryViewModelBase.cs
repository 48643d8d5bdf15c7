/*
 * Base view model for a device discovery window. Construction starts discovery on the manager,
 * filters the manager's item cache by address prefix, turns each device into a view model through
 * the subclass's Transform, and binds the result to Devices on the main thread. The manager's
 * IsDiscovering stream enables the start and stop commands and drives their visibilities, while
 * ConnectCommand is enabled only while a listed device is selected. Changes to SelectedDevices are
 * copied onto each item's IsSelected flag. Subclasses supply ConnectAsync, which also runs when
 * the window closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using DevExpress.Mvvm.Native;
using DynamicData;
using DynamicData.Binding;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View
{
    public abstract class DiscoveryViewModelBase<TDeviceViewModel, TDevice> : BaseWindowViewModel
        where TDeviceViewModel : DeviceViewModelBase<TDevice>
        where TDevice : Device
    {
        #region Fields

        /// <summary>
        /// Address prefixes a device must match; null or empty lets every device through.
        /// </summary>
        private readonly List<string> _filter;
        private readonly ReadOnlyObservableCollection<TDeviceViewModel> _devices;
        private readonly ObservableAsPropertyHelper<bool> _isDiscovering;
        private readonly ObservableAsPropertyHelper<Visibility> _loadingOverloadVisibility;

        private readonly ObservableAsPropertyHelper<Visibility> _startDiscoveryVisibility;
        private readonly ObservableAsPropertyHelper<Visibility> _stopDiscoveryVisibility;

        #endregion

        #region Properties

        public ReactiveCommand<RxVoid, List<IDeviceConnection>> ConnectCommand { get; }

        protected IDiscoveryManager<TDevice> DiscoveryManager { get; }

        public ReadOnlyObservableCollection<TDeviceViewModel> Devices => _devices;

        public bool IsDiscovering => _isDiscovering.Value;

        public Visibility LoadingOverloadVisibility => _loadingOverloadVisibility.Value;

        public Visibility StartDiscoveryVisibility => _startDiscoveryVisibility.Value;

        public Visibility StopDiscoveryVisibility => _stopDiscoveryVisibility.Value;
        public ObservableCollection<TDeviceViewModel> SelectedDevices { get; }

        public BehaviorSubjectEx<Device> IsConnecting { get; }

        public List<IDeviceConnection> DeviceConnections { get; protected set; }

        public ReactiveCommand<RxVoid, RxVoid> StartDiscoveryCommand { get; }

        public ReactiveCommand<RxVoid, RxVoid> StopDiscoveryCommand { get; }

        #endregion

        protected DiscoveryViewModelBase(IDiscoveryManager<TDevice> discoveryManager, List<string> filter = null)
        {
            SelectedDevices = new ObservableCollection<TDeviceViewModel>();
            IsConnecting = new BehaviorSubjectEx<Device>(null);

            DiscoveryManager = discoveryManager ?? throw new ArgumentNullException(nameof(discoveryManager));
            // Start is enabled only while not discovering and Stop only while discovering; both
            // signals are observed on the main-thread scheduler so command state changes there.
            StartDiscoveryCommand = ReactiveCommand
                .Create(discoveryManager.StartDiscovery, discoveryManager.IsDiscovering.Select(x => !x)
                    .ObserveOn(MainThreadHelper.MainThreadScheduler)).DisposeWith(CompositeDisposable);
            StopDiscoveryCommand = ReactiveCommand
                .Create(discoveryManager.StopDiscovery, discoveryManager.IsDiscovering.ObserveOn(MainThreadHelper.MainThreadScheduler))
                .DisposeWith(CompositeDisposable);
            _isDiscovering = discoveryManager.IsDiscovering.ObserveOn(MainThreadHelper.MainThreadScheduler)
                .ToPropertyUnsafe(this, x => x.IsDiscovering)
                .DisposeWith(CompositeDisposable);

            _filter = filter;

            // Cache changes are filtered, mapped to view models, moved to the main thread and
            // bound into _devices, and DisposeMany disposes a view model once its device leaves
            // the cache. Transform is abstract and called from this constructor's pipeline, so an
            // override may run before the derived constructor's body has finished.
            discoveryManager
                .ItemsCache
                .Connect(null, true)
                .Filter(FilterDevices, true)
                .Transform(Transform)
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Bind(out _devices, 25)
                .DisposeMany()
                .Subscribe()
                .DisposeWith(CompositeDisposable);

            // Disposing the composite stops discovery.
            CompositeDisposable.Add(Disposable.Create(discoveryManager.StopDiscovery));

            // Hidden, unlike Collapsed, keeps the button's layout space while it is not shown.
            _startDiscoveryVisibility = discoveryManager.IsDiscovering.Select(x => x ? Visibility.Hidden : Visibility.Visible)
                .ToPropertyUnsafe(this, x => x.StartDiscoveryVisibility)
                .DisposeWith(CompositeDisposable);

            _stopDiscoveryVisibility = discoveryManager.IsDiscovering.Select(x => x ? Visibility.Visible : Visibility.Hidden)
                .ToPropertyUnsafe(this, x => x.StopDiscoveryVisibility)
                .DisposeWith(CompositeDisposable);

            // Each change to Devices rebuilds one combined stream of every current item's
            // IsSelected, and Switch drops the previous one. For example, with three devices
            // selected false, true, false, Any gives true and the command is enabled.
            ConnectCommand = ReactiveCommand
                .CreateFromTask(ConnectAsync, 
                    Observable.Switch(Devices.ToObservableChangeSet()
                        .Select(x => Devices)
                        .Select(
                            x => x.Select(a => a.WhenAnyValueUnsafe(b => b.IsSelected))
                                .CombineLatest()))
                        .Select(x => x.Any(a => a)))
                .DisposeWith(CompositeDisposable);

            // The overlay shows only while ConnectAsync runs through ConnectCommand.
            _loadingOverloadVisibility = ConnectCommand.IsExecuting.Select(x => x ? Visibility.Visible : Visibility.Collapsed)
                .ToPropertyUnsafe(this, x => x.LoadingOverloadVisibility)
                .DisposeWith(CompositeDisposable);

            // Keeps IsSelected on the items in step with SelectedDevices.
            SelectedDevices.CollectionChanged += SelectedDevicesOnCollectionChanged;

            //Stoppe die Suche falls das Fenster geschlossen wird
            CompositeDisposable.Add(Disposable.Create(discoveryManager.StopDiscovery));

            //Suche starten
            discoveryManager.StartDiscovery();
        }

        protected bool FilterDevices(TDevice baseDevice)
        {
            if (_filter == null || _filter.Count == 0)
            {
                return true;
            }

            return _filter.Any(x => baseDevice.Address.StartsWith(x));
        }

        internal abstract Task<List<IDeviceConnection>> ConnectAsync();

        protected abstract TDeviceViewModel Transform(TDevice baseDevice);

        /// <summary>
        /// The composite is disposed before the manager, so discovery is stopped and the
        /// subscriptions to the manager's streams end first.
        /// </summary>
        protected override void DisposeImpl()
        {
            base.DisposeImpl();
            CompositeDisposable.Dispose();
            DiscoveryManager.Dispose();
        }

        /// <summary>
        /// Calls ConnectAsync directly, not through ConnectCommand, so the loading overlay is not
        /// shown; the result is discarded and true is returned once it completes, while an
        /// exception from it propagates instead.
        /// </summary>
        protected override async Task<bool> OnClosingOK()
        {
            await ConnectAsync();
            return true;
        }

        protected override Task<bool> OnClosingCancel()
        {
            // Only devices connected or still connecting are disconnected before the base cancel
            // logic runs.
            foreach (TDeviceViewModel item in Devices.Where(x => x.IsConnected || x.IsConnecting))
            {
                item.Disconnect();
            }

            return base.OnClosingCancel();
        }

        private void SelectedDevicesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            //Nicht implementiert.
            if (e.Action == NotifyCollectionChangedAction.Move) return;

            // A Reset, as raised by Clear, carries no old items, so every listed device is
            // deselected instead.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                Devices.ForEach(x => x.IsSelected = false);
                return;
            }

            // For a Replace, old items are deselected before new ones are selected, so an item
            // present in both ends up selected.
            if (e.OldItems != null)
                foreach (TDeviceViewModel item in e.OldItems)
                {
                    item.IsSelected = false;
                }

            if (e.NewItems != null)
                foreach (TDeviceViewModel item in e.NewItems)
                {
                    item.IsSelected = true;
                }
        }
    }
}
