/*
 * Presents an actuator's position and end-position data from a data definition facade as
 * observables. The current position is parsed from the facade's actual value array. The unit,
 * decimal places, limits and limit flag are optional: each observable is left null when the facade
 * lacks the matching object, and Init reads each present object once. The open and close
 * end-position types both come from the single SwitchingOffMode value, decoded by two lookup
 * methods. The end-position setting capabilities are fixed constants. Init then starts monitoring
 * the actual value array, and ITFIN when present, and Uninit stops it.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate.Position
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reactive;
    using System.Reactive.Linq;
    using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
    using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
    using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
    using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

    public class ImaticActuatorPosition : IActuatorPosition, IDisposable, IMonitorable
    {
        private readonly ImaticDataDefinitionFacade _facade;

        public IObservable<decimal?> CurrentPosition { get; }

        public IObservable<decimal?> CurrentPositionWithOverflow { get; }

        public IObservable<string> PositionUnit { get; }

        public IObservable<uint> PositionDecimalPlaces { get; }

        public IObservable<decimal> PositionValueLowLimit { get; }

        public IObservable<decimal> PositionValueHighLimit { get; }

        public IObservable<bool> LimitPosition { get; }

        public IObservable<bool?> EndPositionCloseReached { get; }

        public IObservable<bool?> EndPositionOpenReached { get; }

        public Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject EndPositionOpenDataObject { get; }

        public Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject EndPositionCloseDataObject { get; }

        public IObservable<EndPositionType> EndPositionOpenType { get; }

        public IObservable<EndPositionType> EndPositionCloseType { get; }

        public IObservable<CanSetEndpoints> CanSetEndPositions { get; }

        public IObservable<bool> CanEnableEndPositionOpen { get; }

        public IObservable<bool> CanEnableEndPositionClose { get; }

        public IObservable<bool> CanSetEndPositionOpen { get; }

        public IObservable<bool> CanCancelSetEndPositionOpen { get; }

        public IObservable<bool> CanSetEndPositionClose { get; }

        public IObservable<bool> CanCancelSetEndPositionClose { get; }

        public IObservable<EndPositionType> EndPositionOpenValueListItem { get; }

        public IObservable<EndPositionType> EndPositionCloseValueListItem { get; }

        public IObservable<bool> SettingEndPositionOpenEnabled { get; }

        public IObservable<bool> SettingEndPositionCloseEnabled { get; }

        public IObservable<EndPositionType> EndPositionOpenSeating { get; }

        public IObservable<EndPositionType> EndPositionCloseSeating { get; }

        private readonly IList<Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject> _dataObjectsMonitored = new List<Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject>();

        public ImaticActuatorPosition(ImaticDataDefinitionFacade facade)
        {
            _facade = facade;

            // The actual value array is always monitored, so its polling interval is always set.
            _facade.ActualValueArray.PollingInterval = ImaticActuator.DefaultPollingInterval;
            // ITFIN is monitored only when the facade provides it.
            if (facade.ITFIN != null)
            {
                _dataObjectsMonitored.Add(_facade.ITFIN);
                _facade.ITFIN.PollingInterval = ImaticActuator.DefaultPollingInterval;
                _ = _facade.ITFIN.Value.ValueObs.GetSubject()
                .ObserveOn(System.Reactive.Concurrency.TaskPoolScheduler.Default)
                .Select(x => new ProcessDataITFIN(x))
                .ReusableReplay(1)
                .RefCount();
            }

            _dataObjectsMonitored.Add(_facade.ActualValueArray);

            // Each raw value is wrapped as an ActualValueArray. Position is read inside a try
            // block, so an exception during extraction yields a null position instead of ending
            // the stream with an error.
            CurrentPosition = _facade.ActualValueArray.Value.ValueObs.GetSubject()
                .Select(x => x != null ? new ActualValueArray(x) : null)
                .Select(x =>
                {
                    try
                    {
                        var resultValue = x?.Position;
                        // A missing array or position passes through as null.
                        return resultValue.HasValue ? (decimal?)resultValue.GetValueOrDefault() : null;
                    }
                    catch
                    {
                        return null;
                    }
                });

            // The overflow stream is the same stream as CurrentPosition, with no separate
            // handling.
            CurrentPositionWithOverflow = CurrentPosition;

            // When the facade has no unit object, PositionUnit stays null, so callers must check
            // it before subscribing; the same holds for the next four properties.
            if (facade.PositionUnit != null)
            {
                PositionUnit = facade.PositionUnit.Value.ValueBaseObs.GetSubject()
                    .Select(x => facade.PositionUnit.Value.GetDisplayValue(x, false, System.Globalization.CultureInfo.CurrentUICulture));
            }

            if (facade.PositionDecimalPlaces != null)
            {
                PositionDecimalPlaces = facade.PositionDecimalPlaces.Value.ValueBaseObs.GetSubject()
                    .Select(x => x != null ? System.Convert.ToUInt32(x.Value) : 0);
            }

            if (_facade.PositionValueLowLimit != null)
            {
                PositionValueLowLimit = facade.PositionValueLowLimit.Value.ValueBaseObs.GetSubject()
                    .Select(x => x != null ? System.Convert.ToDecimal(x.Value) : 0);
            }

            if (facade.PositionValueHighLimit != null)
            {
                PositionValueHighLimit = facade.PositionValueHighLimit.Value.ValueBaseObs.GetSubject()
                    .Select(x => x != null ? System.Convert.ToDecimal(x.Value) : 100);
            }

            if (facade.LimitPosition != null)
            {
                LimitPosition = facade.LimitPosition.Value.ValueBaseObs.GetSubject()
                    .Select(x => x != null && x == 1);
            }

            EndPositionOpenReached = Observable.Return((bool?)false);
            EndPositionCloseReached = Observable.Return((bool?)false);

            // Open and close share the SwitchingOffMode object, so one value describes both end
            // positions.
            EndPositionOpenDataObject = facade.SwitchingOffMode;
            EndPositionCloseDataObject = facade.SwitchingOffMode;

            // Both type streams read the same value, but each side decodes it with its own table.
            EndPositionOpenType = facade.SwitchingOffMode.Value.ValueObs.GetSubject().Select(GetEndPositionOpenType);

            EndPositionCloseType = facade.SwitchingOffMode.Value.ValueObs.GetSubject().Select(GetEndPositionCloseType);

            EndPositionOpenValueListItem = facade.SwitchingOffMode.Value.ValueObs.GetSubject().Select(GetEndPositionCloseType);
            EndPositionCloseValueListItem = facade.SwitchingOffMode.Value.ValueObs.GetSubject().Select(GetEndPositionCloseType);

            CanSetEndPositions = Observable.Return(CanSetEndpoints.Cancel);

            CanEnableEndPositionOpen = Observable.Return(false);
            CanEnableEndPositionClose = Observable.Return(false);
            CanSetEndPositionOpen = Observable.Return(false);
            CanSetEndPositionClose = Observable.Return(false);
            CanCancelSetEndPositionOpen = Observable.Return(false);
            CanCancelSetEndPositionClose = Observable.Return(false);

            SettingEndPositionOpenEnabled = Observable.Return(false);
            SettingEndPositionCloseEnabled = Observable.Return(false);
        }

        /// <summary>
        /// Each optional object is read once, in sequence, before monitoring starts, so its static
        /// value is present for subscribers.
        /// </summary>
        public async System.Threading.Tasks.Task Init()
        {
            if (_facade.PositionUnit != null)
            {
                await _facade.PositionUnit.ReadValueAsync();
            }

            if (_facade.PositionDecimalPlaces != null)
            {
                await _facade.PositionDecimalPlaces.ReadValueAsync();
            }

            if (_facade.PositionValueLowLimit != null)
            {
                await _facade.PositionValueLowLimit.ReadValueAsync();
            }

            if (_facade.PositionValueHighLimit != null)
            {
                await _facade.PositionValueHighLimit.ReadValueAsync();
            }

            if (_facade.LimitPosition != null)
            {
                await _facade.LimitPosition.ReadValueAsync();
            }

            // Monitoring starts only after the reads above have completed.
            foreach (var item in _dataObjectsMonitored)
            {
                await item.StartMonitoringAsync(this);
            }
        }

        public async System.Threading.Tasks.Task Uninit()
        {
            foreach (var item in _dataObjectsMonitored)
            {
                await item.StopMonitoringAsync(this);
            }
        }

        public async void Dispose()
        {
            // Dispose returns to its caller at this first await, so monitoring may still be
            // stopping after Dispose has returned.
            await Uninit();
        }

        /// <summary>
        /// On the open side, values 0 and 1 mean torque and values 2 and 3 mean limit. Null or any
        /// other value gives NotDef.
        /// </summary>
        private static EndPositionType GetEndPositionOpenType(uint? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    case 0:
                        return EndPositionType.Torque;
                    case 1:
                        return EndPositionType.Torque;
                    case 2:
                        return EndPositionType.Limit;
                    case 3:
                        return EndPositionType.Limit;
                }
            }

            return EndPositionType.NotDef;
        }

        /// <summary>
        /// On the close side, even values mean torque and odd values mean limit. Combined with the
        /// open table, value 1 means open by torque and close by limit, and value 2 means open by
        /// limit and close by torque.
        /// </summary>
        private static EndPositionType GetEndPositionCloseType(uint? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    case 0:
                        return EndPositionType.Torque;
                    case 1:
                        return EndPositionType.Limit;
                    case 2:
                        return EndPositionType.Torque;
                    case 3:
                        return EndPositionType.Limit;
                }
            }

            return EndPositionType.NotDef;
        }
    }
}
