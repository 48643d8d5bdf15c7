/*
 * Tracks which data object a device port's enum signal currently points at, and moves this
 * instance's monitoring to that object. The signal's value is resolved through the repository to a
 * referenced data object. Each distinct value runs a switch step under a lock. That step publishes
 * the object through a behavior subject, stops monitoring the previous object and starts it on the
 * new one. InitAsync must run first, since it starts the initial monitoring and subscribes the
 * switch pipeline. UnInitAsync stops the signal and the current object under the same lock.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.StatusInterface
{
    public abstract class RenlanixDevicePortInfo : IDevicePortInfo
    {
        private readonly DataDefinitionServiceRenlanix _dataDefinitionService;
        internal readonly DataObjectRenlanix<DataObjectValueEnum> Signal;
        private readonly ActuatorFeaturesRenlanix _features;
        /// <summary>
        /// Feeds ReferencedDataObject and SignalText to subscribers; it starts as null and only the
        /// ReferencedDataObject setter pushes values.
        /// </summary>
        private readonly BehaviorSubjectEx<DataObjectRenlanix> _referencedDataObjectSubject = new BehaviorSubjectEx<DataObjectRenlanix>(null);
        /// <summary>
        /// Cold pipeline built in the constructor; no switch step runs until InitAsync subscribes
        /// to it.
        /// </summary>
        private readonly IObservable<DataObjectRenlanix> _referencedDataObjectForSubscriptionObs;
        /// <summary>
        /// Object on which this instance last started monitoring; InitAsync sets it before
        /// subscribing, and the switch step and UnInitAsync use it under _switchLock.
        /// </summary>
        private DataObjectRenlanix _referencedDataObject;
        public IObservable<bool> IsEnabledObs { get; }
        public string PortTextId { get; }
        public IObservable<string> SignalText { get; }
        public BehaviorSubjectEx<DataObjectRenlanix> ReferencedDataObjectObs => _referencedDataObjectSubject;

        public DataObjectRenlanix ReferencedDataObject
        {
            get => _referencedDataObjectSubject.GetSubject(nameof(RenlanixDevicePortInfo)).Value;
            private set
            {
                // Skips re-emitting an object that is already published, so subscribers see only
                // real changes.
                if (_referencedDataObjectSubject.GetSubject(nameof(RenlanixDevicePortInfo)).Value == value)
                    return;
                _referencedDataObjectSubject.GetSubject(nameof(RenlanixDevicePortInfo)).OnNext(value);
            }
        }

        /// <summary>
        /// Resolves the object afresh from the signal's current value, so it is false when the
        /// signal has no value or no object matches.
        /// </summary>
        public bool IsSimulationEnabled =>
            GetReferencedDataObject()?.SimulationEnabled ?? false;

        public async Task<bool> EnableSimulationAsync()
        {
            var dO = GetReferencedDataObject();
            if (dO == null)
                return false;

            return await dO.EnableSimulationAsync();
        }

        public async Task<bool> DisableSimulationAsync()
        {
            var dO = GetReferencedDataObject();
            if (dO == null)
                return false;
            await dO.DisableSimulationAsync();
            // After turning simulation off, the result comes from a fresh read of the real value,
            // not from the disable call.
            return await dO.ReadValueAsync();
        }

        private IObservable<bool> _simulationEnabled = null;
        public IObservable<bool> SimulationEnabled
        {
            get
            {
                // Built once, on first access; Switch drops the previous object's stream whenever
                // the reference changes, and a null reference yields false.
                return _simulationEnabled ??= Observable.Switch(_referencedDataObjectSubject
                    .GetSubject(nameof(SimulationEnabled))
                    .Select(x => x?.WhenAnyValueUnsafe(y => y.SimulationEnabled) ?? Observable.Return(false)));
            }
        }

        protected RenlanixDevicePortInfo(DataDefinitionServiceRenlanix dataDefinitionService,
            MenuItem menuItem, DataObjectRenlanix<DataObjectValueEnum> signal, ActuatorFeaturesRenlanix features)
        {
            _dataDefinitionService = dataDefinitionService;
            Signal = signal;
            _features = features;

            // Example: a visible item with signal value 372 gives false, and a visible item with
            // value 5 gives true.
            IsEnabledObs = Observable.CombineLatest(
                menuItem.IsVisibleObs.GetSubject(nameof(RenlanixDevicePortInfo)),
                signal.Value.ValueObs.GetSubject(nameof(RenlanixDevicePortInfo)),
                (isVisible, signalValue) =>
                {
                    if (!isVisible)
                        return false;
                    // PortMappings 0 is not visible. Only for oiCOM.
                    // PortMappings 372 is also not visible. It is an alarm thrown by the actuator itself.
                    // It is only visible on both status signals list and request list and not user selectable.
                    var idsNotUsed = signalValue == null || signalValue == 372 || signalValue == 0;
                    if (idsNotUsed)
                        return false;
                    return true;
                });

            PortTextId = menuItem.TextId;
            SignalText = _referencedDataObjectSubject.GetSubject()
                .Select(x => x?.DisplayName);

            // Each distinct signal value is resolved to an object and paired with the previous
            // one; Concat runs the resulting async steps strictly one after another.
            _referencedDataObjectForSubscriptionObs = signal.Value.ValueObs
                .GetSubject()
                .DistinctUntilChanged(x => x)
                .Select(_ => GetReferencedDataObject())
                .CombineWithPrevious()
                .Select(x => Observable.FromAsync(async () => {
                    await _switchLock.WaitAsync();
                    try
                    {
                        // Publishes the current object even when the monitoring below is left
                        // unchanged.
                        ReferencedDataObject = x.Current;
                        // Leaves monitoring alone when the resolved object is the one already
                        // monitored, for example the one InitAsync started on, so it is not
                        // started twice.
                        if (_referencedDataObject != null && _referencedDataObject == x.Current)
                            return x;
                        _referencedDataObject = x.Current;
                        // The previous object is stopped before the new one is started.
                        if (x.Previous != null)
                            await x.Previous.StopMonitoringAsync(this);
                        if (x.Current != null)
                            await x.Current.StartMonitoringAsync(this);
                        return x;
                    }
                    finally
                    {
                        _switchLock.Release();
                    }
                }).Catch(Observable.Return(x))).Concat().Select(x => x.Current);
        }

        internal DataObjectRenlanix GetReferencedDataObject()
        {
            // A signal without a value resolves to null, which every caller treats as having no
            // referenced object.
            if (!Signal.Value.Value.HasValue)
                return null;
            return _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(
                DataObjectHelper.GetPZDIdentifier(System.Convert.ToInt32(Signal.Value.Value.Value)));
        }

        public virtual async Task InitAsync()
        {
            // Monitoring starts for the current object before the subscription is made, and the
            // check in the switch step relies on _referencedDataObject already being set.
            _referencedDataObject = GetReferencedDataObject();
            if (_referencedDataObject != null)
                await _referencedDataObject.StartMonitoringAsync(this);
            _refDoSubscriptionForSubscriptionControlling =
                _referencedDataObjectForSubscriptionObs.Subscribe();
            // Parameter signals are monitored only when the features allow parameter
            // subscriptions; otherwise they are read once.
            if (Signal.DataObjectType != DataObjectType.Parameter || _features.IsParameterSubscriptionSupported)
                await Signal.StartMonitoringAsync(this);
            else
                await Signal.ReadValueAsync();
        }
        
        public virtual async Task UnInitAsync()
        {
            // Ending the subscription first stops new switch steps from being queued while
            // monitoring is torn down.
            _refDoSubscriptionForSubscriptionControlling?.Dispose();
            if (Signal != null)
            {
                // Same condition as in InitAsync, so only a signal that was monitored gets
                // stopped.
                if (Signal.DataObjectType != DataObjectType.Parameter || _features.IsParameterSubscriptionSupported)
                    await Signal.StopMonitoringAsync(this);
            }

            // Waiting on the lock lets a running switch step finish, so the object it stored is
            // the one stopped.
            await _switchLock.WaitAsync();
            try
            {
                if (_referencedDataObject != null)
                    await _referencedDataObject.StopMonitoringAsync(this);
            }
            finally
            {
                _switchLock.Release();
            }
        }

        private IDisposable _refDoSubscriptionForSubscriptionControlling = null;
        private readonly SemaphoreSlim _switchLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Only ends the switch subscription; monitoring on the signal and referenced object is
        /// released only by UnInitAsync.
        /// </summary>
        public void Dispose()
        {
            _refDoSubscriptionForSubscriptionControlling?.Dispose();
        }
    }
}
