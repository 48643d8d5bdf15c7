/*
 * Exposes a device status service's running state and status events to the client as shared,
 * replayed observables. The running state comes from the service's Started and Stopped events, and
 * each time it changes the service's current event list is re-read and split into three disjoint
 * groups by data object id. A separate stream folds four stepping flags from the facade into one
 * "any timer function active" value. InitializeAsync and StopAsync drive the service,
 * StartMonitoring and StopMonitoring register this instance with those four flags, and Dispose
 * stops the service and releases the internal subscription.
 */
using System.Reactive.Disposables.Fluent;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Diagnostics
{
    public class RenlanixDiagnostics : IDisposable
    {
        public readonly IDeviceStatusService DeviceStatusService;
        public IObservable<IList<DeviceStatusEvent>> AlriniaEventsStream { get; }
        public IObservable<IList<DeviceStatusEvent>> NamurEventsStream { get; }
        public IObservable<IList<DeviceStatusEvent>> CustomerEventsStream { get; }
        public IObservable<bool> InitializedChanged { get; }
        public IObservable<bool> TimerFunctionActive { get; }
        public bool IsInitialized { get; private set; }
        private readonly AlriniaActuatorBase _actuatorBase;
        private readonly RenlanixDataDefinitionFacade _facade;
        private CompositeDisposable _compositeDisposable = new CompositeDisposable();

        /// <summary>
        /// Starts at false to match the backing field below.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _isInitializingController = new BehaviorSubjectEx<bool>(false);
        public IObservable<bool> IsInitializingChanged => _isInitializingController.GetSubject(nameof(IsInitializingChanged));
        private bool _isInitializing;
        public bool IsInitializing
        {
            get => _isInitializing;
            private set
            {
                // Only real transitions are published, so subscribers never see the same value
                // twice in a row from this setter.
                if (_isInitializing == value)
                    return;
                _isInitializing = value;
                _isInitializingController.GetSubject(nameof(IsInitializing)).OnNext(_isInitializing);
            }
        }

        public RenlanixDiagnostics(IDeviceStatusService deviceStatusService, DataDefinitionServiceRenlanix dataDefinitionService, AlriniaActuatorBase actuatorBase, RenlanixDataDefinitionFacade facade)
        {
            DeviceStatusService = deviceStatusService ?? throw new ArgumentNullException(nameof(deviceStatusService));
            
            _actuatorBase = actuatorBase;
            _facade = facade;

            if (dataDefinitionService == null) throw new ArgumentNullException(nameof(dataDefinitionService));
            
            // The as cast gives null when the menu entry is not a MenuItemFolder, so both folder
            // properties can be null.
            DiagnosticsFolder = dataDefinitionService.MenuRepositoryRenlanix.Get(DataObjectHelper.GetIdentifier(MenuId.DIS_22_DiagnosticsMenuItem)) as MenuItemFolder;
            AssetManagementFolder = dataDefinitionService.MenuRepositoryRenlanix.Get(DataObjectHelper.GetIdentifier(MenuId.DIS_1231_AssetManagementMenuItem)) as MenuItemFolder;

            // Observable.Create defers hooking Started and Stopped until something subscribes.
            // StartWith emits the current IsRunning so the stream has a value at once, and
            // DistinctUntilChanged drops repeats such as a Started while already running.
            // Replay(1) with RefCount shares one pair of event hooks and hands late subscribers
            // the latest state.
            InitializedChanged = Observable.Create<bool>(observer =>
                    Observable.Merge(
                            Observable.FromEventPattern(handler => deviceStatusService.Started += handler,
                                handler => deviceStatusService.Started -= handler),
                            Observable.FromEventPattern(handler => deviceStatusService.Stopped += handler,
                                handler => deviceStatusService.Stopped -= handler))
                        .Select(x => ((IDeviceStatusService)x.Sender).IsRunning)
                        .StartWith(deviceStatusService.IsRunning)
                        .Subscribe(observer))
                .DistinctUntilChanged()
                .Replay(1)
                .RefCount();

            // CombineLatest emits only after each of the four inputs has produced a value; a null
            // flag counts as false, so (null, true, false, null) yields true.
            TimerFunctionActive = Observable.CombineLatest(
                    facade.SteppingOpenActivePzd.Value.ValueObs.GetSubject(),
                    facade.SteppingCloseActivePzd.Value.ValueObs.GetSubject(),
                    facade.SteppingPauseOpenActivePzd.Value.ValueObs.GetSubject(),
                    facade.SteppingPauseCloseActivePzd.Value.ValueObs.GetSubject(),
                    (open, close, openPause, closePause)=> 
                        open.GetValueOrDefault() || close.GetValueOrDefault() || openPause.GetValueOrDefault() || closePause.GetValueOrDefault()
                )
                .Replay(1)
                .RefCount();

            // The list is re-read only when the running state changes, not when the list itself
            // changes; the boolean value is ignored.
            AlriniaEventsStream = InitializedChanged
                .Select(x => deviceStatusService.DeviceStatusEvents)
                .Select(GetAlriniaEvents)
                .Replay(1)
                .RefCount();

            NamurEventsStream = InitializedChanged
                .Select(x => deviceStatusService.DeviceStatusEvents)
                .Select(GetNamurEvents)
                .Replay(1)
                .RefCount();

            CustomerEventsStream = InitializedChanged
                .Select(x => deviceStatusService.DeviceStatusEvents)
                .Select(GetCustomerEvents)
                .Replay(1)
                .RefCount();
            // Keeps InitializedChanged connected for this object's lifetime, so IsInitialized
            // follows the service and the event hooks stay attached even with no outside
            // subscriber.
            InitializedChanged.Subscribe(x => IsInitialized = x).DisposeWith(_compositeDisposable);
        }

        public MenuItemFolder AssetManagementFolder { get; }

        public MenuItemFolder DiagnosticsFolder { get; }

        /// <summary>
        /// Ids are compared with default string equality, so matching is exact and case-sensitive.
        /// </summary>
        private static readonly string[] ALRINIA_IDS = {
            "PZD_79",
            "PZD_80",
            "PZD_78",
        };

        static IList<DeviceStatusEvent> GetAlriniaEvents(IList<DeviceStatusEvent> deviceStatusEvents)
        {
            return deviceStatusEvents.Where(x => ALRINIA_IDS.Contains(x.DataObjectId)).ToList();
        }

        private static readonly string[] NAMUR_IDS = {
            "PZD_86",
            "PZD_84",
            "PZD_83",
            "PZD_85"
        };
        static IList<DeviceStatusEvent> GetNamurEvents(IList<DeviceStatusEvent> deviceStatusEvents)
        {
            return deviceStatusEvents.Where(x => NAMUR_IDS.Contains(x.DataObjectId)).ToList();
        }

        /// <summary>
        /// Everything in neither array lands here, so the three streams partition the list; adding
        /// an id to either array removes its events from this group.
        /// </summary>
        static IList<DeviceStatusEvent> GetCustomerEvents(IList<DeviceStatusEvent> deviceStatusEvents)
        {
            return deviceStatusEvents.Where(x => !ALRINIA_IDS.Contains(x.DataObjectId) && !NAMUR_IDS.Contains(x.DataObjectId)).ToList();
        }

        public async Task InitializeAsync()
        {
            // Returns without touching IsInitializing when the service already runs, so a repeated
            // call does nothing.
            if (DeviceStatusService.IsRunning)
            {
                return;
            }

            IsInitializing = true;
            try
            {
                await DeviceStatusService.InitializeAsync();
                await DeviceStatusService.StartAsync();
            }
            finally
            {
                // Reset whether or not either awaited call throws.
                IsInitializing = false;
            }
        }

        public async Task StopAsync()
        {
            // Stopping first while the service still reports running, so the device-side
            // monitoring of the status objects is switched off before the list is cleared.
            await DeviceStatusService.StopAsync();
            await DeviceStatusService.ClearAboListAsync();
        }
        /// <summary>
        /// Being async void, Dispose returns to its caller at the first await, and the subscription
        /// cleanup runs later, after stopping completes. Errors from stopping are swallowed so
        /// cleanup still happens. Nulling the field makes a second Dispose skip the cleanup, though
        /// it still calls StopAsync again.
        /// </summary>
        public async void Dispose()
        {
            try
            {
                await StopAsync();
            }
            catch (Exception)
            {
            }
            _compositeDisposable?.Clear();
            _compositeDisposable?.Dispose();
            _compositeDisposable = null;
        }

        public async Task StartMonitoring()
        {
            // The four registrations run concurrently; WhenAll completes once all have finished
            // and faults if any one fails.
            await Task.WhenAll(_facade.SteppingOpenActivePzd.StartMonitoringAsync(this), _facade.SteppingCloseActivePzd.StartMonitoringAsync(this), _facade.SteppingPauseOpenActivePzd.StartMonitoringAsync(this), _facade.SteppingPauseCloseActivePzd.StartMonitoringAsync(this));
        }

        public async Task StopMonitoring() 
        {
            // Mirrors StartMonitoring, passing the same instance so each flag can match this
            // registration.
            await Task.WhenAll(_facade.SteppingOpenActivePzd.StopMonitoringAsync(this), _facade.SteppingCloseActivePzd.StopMonitoringAsync(this), _facade.SteppingPauseOpenActivePzd.StopMonitoringAsync(this), _facade.SteppingPauseCloseActivePzd.StopMonitoringAsync(this));
        }
    }
}
