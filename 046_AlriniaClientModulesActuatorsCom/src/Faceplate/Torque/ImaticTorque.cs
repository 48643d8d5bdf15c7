/*
 * Exposes the torque values of an actuator as observable decimals that a faceplate can bind to,
 * using data objects taken from an ImaticDataDefinitionFacade. The constructor builds every stream
 * once and records which data objects Init must read and which it must monitor. Tripping torques
 * and the shared maximum come straight from their data objects, and the current open and close
 * torques are scaled from the raw torque in the actual value array. Init must run before live
 * values arrive, and Uninit undoes its flags and monitoring.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Torque;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate.Torque
{
    public class ImaticTorque : IActuatorTorque, IDisposable, IMonitorable
    {
        #region properties

        /// <summary>
        /// The unit label is a constant empty string, so any unit text has to come from elsewhere.
        /// </summary>
        public IObservable<string> TorqueUnitLabel { get; } = Observable.Return(string.Empty);

        public IObservable<decimal?> CurrentTorqueOpen { get; }
        public IObservable<decimal?> CurrentTorqueClose { get; }

        public IObservable<decimal?> TrippingTorqueClose { get; }
        public IObservable<decimal?> TrippingTorqueCloseMin { get; }
        public IObservable<decimal?> TrippingTorqueCloseMax { get; }

        public IObservable<decimal?> TrippingTorqueOpen { get; }
        public IObservable<decimal?> TrippingTorqueOpenMin { get; }
        public IObservable<decimal?> TrippingTorqueOpenMax { get; }

        /// <summary>
        /// Objects in this list are read once by Init and then flagged to be read again when the
        /// user level changes.
        /// </summary>
        private readonly IList<DataObject> _dataObjectsReadOnUserLevelChanged = new List<DataObject>();
        /// <summary>
        /// Objects in this list are monitored from Init until Uninit, with this instance as the
        /// monitor.
        /// </summary>
        private readonly IList<DataObject> _dataObjectsMonitored = new List<DataObject>();

        #endregion

        #region private methods

        /// <summary>
        /// Reads the object's current float value rather than a value passed in, so each caller
        /// below uses an emission only as a signal to re-read; a null float becomes null.
        /// </summary>
        private static decimal? ToNullableDecimal(DataDefinition.Common.Logic.Imatic.DataObjects.DataObjectImatic<DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueFloat> dataObject) =>
            dataObject.Value.Value.HasValue ? Convert.ToDecimal(dataObject.Value.Value) : default(decimal?);

        #endregion

        #region constructors

        public ImaticTorque(ImaticDataDefinitionFacade facade)
        {
            _dataObjectsReadOnUserLevelChanged.Add(facade.TrippingTorqueOpen);
            // RefCount keeps the source connected only while at least one subscriber exists.
            TrippingTorqueOpen = facade.TrippingTorqueOpen.Value.ValueObs.GetSubject()
                .Select(x => ToNullableDecimal(facade.TrippingTorqueOpen))
                .ReusableReplay(1)
                .RefCount();

            _dataObjectsReadOnUserLevelChanged.Add(facade.TrippingTorqueClose);
            TrippingTorqueClose = facade.TrippingTorqueClose.Value.ValueObs.GetSubject()
                .Select(x => ToNullableDecimal(facade.TrippingTorqueClose))
                .ReusableReplay(1)
                .RefCount();

            // Both minimum tripping torques are fixed at zero.
            TrippingTorqueCloseMin = Observable.Return((decimal?) 0.0M);

            TrippingTorqueOpenMin = Observable.Return((decimal?) 0.0M);

            _dataObjectsReadOnUserLevelChanged.Add(facade.TrippingTorqueMax);
            // The open and close maximum properties get the same observable instance, both fed by
            // TrippingTorqueMax.
            TrippingTorqueOpenMax = TrippingTorqueCloseMax = facade.TrippingTorqueMax.Value.ValueObs.GetSubject()
                .Select(x => ToNullableDecimal(facade.TrippingTorqueMax))
                .ReusableReplay(1)
                .RefCount();

            _dataObjectsMonitored.Add(facade.ActualValueArray);
            // Each emission of the actual value array is parsed into an ActualValueArray, and the
            // result is combined with the latest open tripping torque.
            CurrentTorqueOpen = Observable
                .CombineLatest(
                    TrippingTorqueOpen,
                    facade.ActualValueArray.Value.ValueObs.GetSubject().Select(x => x == null ? null : new ActualValueArray(x)).Select(x =>
                    {
                        try
                        {
                            if (x == null || x.TorqueOpen == null)
                            {
                                return default(decimal?);
                            }

                            if (Math.Abs(x.TorqueOpen.Value) <= 0)
                            {
                                return 0M;
                            }

                            // The factor is TrippingTorqueMax over TrippingTorqueOpen, using 1
                            // where either is null; a zero tripping torque makes the division
                            // throw, and the catch turns that into null.
                            var factor = (ToNullableDecimal(facade.TrippingTorqueMax) ?? 1.0M) /
                                    (ToNullableDecimal(facade.TrippingTorqueOpen) ?? 1.0M);

                            // Only positive raw torque counts as opening; zero or negative gives
                            // 0. For example, with Torque 128, max 100 and open tripping 50, the
                            // factor is 2 and 128 / 255 × 2 ≈ 1.0039, and the combiner below
                            // multiplies by 50 to give 50.196, which rounds to 50.2.
                            return Math.Abs(x.Torque.Value <= 0 ? 0.0M : Math.Abs(x.Torque.Value) / 255.0M * factor);
                        }
                        catch
                        {
                            // Any exception, such as a null Torque whose Value is read, yields
                            // null instead of ending the stream.
                            return default(decimal?);
                        }
                    }),
                    (max, currentRelative) => max.HasValue && currentRelative.HasValue
                        ? Math.Round(max.Value * currentRelative.Value, 1)
                        : default(decimal?));
            // Mirrors the open calculation, but uses the close tripping torque and flag.
            CurrentTorqueClose = Observable
                .CombineLatest(
                    TrippingTorqueClose,
                    facade.ActualValueArray.Value.ValueObs.GetSubject().Select(x => x == null ? null : new ActualValueArray(x)).Select(x =>
                    {
                        try
                        {
                            if (x == null || x.TorqueClose == null)
                            {
                                return default(decimal?);
                            }

                            if (Math.Abs(x.TorqueClose.Value) <= 0)
                            {
                                return 0M;
                            }

                            var factor = (ToNullableDecimal(facade.TrippingTorqueMax) ?? 1.0M) /
                                    (ToNullableDecimal(facade.TrippingTorqueClose) ?? 1.0M);

                            // Only negative raw torque counts as closing; the sign is removed at
                            // the end, so a Torque of −128 behaves like 128 in the open example.
                            return Math.Abs(x.Torque.Value >= 0 ? 0.0M : x.Torque.Value / 255.0M * factor);
                        }
                        catch
                        {
                            return default(decimal?);
                        }
                    }),
                    (max, currentRelative) => max.HasValue && currentRelative.HasValue
                        ? Math.Round(max.Value * currentRelative.Value, 1)
                        : default(decimal?));
        }

        #endregion

        #region public methods

        public async Task Init()
        {
            foreach (var item in _dataObjectsReadOnUserLevelChanged)
            {
                // Each value is read once before the flag is set, so the streams start from a
                // fresh value.
                await item.ReadValueAsync();
                item.ReadOnUserLevelChanged = true;
            }
            
            foreach (var item in _dataObjectsMonitored)
            {
                await item.StartMonitoringAsync(this);
            }
        }

        public async Task Uninit()
        {
            foreach (var item in _dataObjectsReadOnUserLevelChanged)
            {
                // Only the flag is cleared here; the values already read stay in place.
                item.ReadOnUserLevelChanged = false;
            }
            
            foreach (var item in _dataObjectsMonitored)
            {
                await item.StopMonitoringAsync(this);
            }
        }

        public async void Dispose() => await Uninit();

        #endregion

        #region IWritable

        public Task<bool> WriteTrippingTorqueCloseAsync(int value)
        {
            throw new NotImplementedException();
        }

        public Task<bool> WriteTrippingTorqueOpenAsync(int value)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IMonitorable

        /// <summary>
        /// Availability is a constant true for both properties.
        /// </summary>
        public IObservable<bool> Available { get; } = Observable.Return(true);
        public IObservable<bool> ShouldBeAvailable { get; } = Observable.Return(true);

        #endregion
    }
}
