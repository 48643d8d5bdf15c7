/*
 * Models one analog port with a fixed 4–20 mA engineering range. The stored device value is
 * divided by 100 to give the engineering value. That value is then mapped linearly onto the
 * caller's raw scale points to give RawValue, and onto a fixed 0–100 range to give RelativeValue.
 * Range limits are single-value observables created on each read. Simulation state lives in a
 * BehaviorSubjectEx that the caller supplies and that other objects may share.
 */
using System;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Serilog;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface
{
    internal class StatusInterfaceAnalogPortInfoBase
    {
        private readonly BehaviorSubjectEx<bool> _simulationEnabledController;
        protected readonly DataObjectImatic<DataObjectValueDecimal> ValueDo;

        /// <summary>
        /// Stays a constant false unless the constructor receives an isEnabled stream.
        /// </summary>
        public IObservable<bool> IsEnabledObs { get; } = Observable.Return(false);
        public bool IsEnabled => _isEnabled;
        private bool _isEnabled;
        
        
        public string PortTextId { get; }
        public IObservable<string> SignalText { get; } = Observable.Return("");

        
        
        public IObservable<bool> SimulationEnabled => _simulationEnabledController.GetSubject();
        /// <summary>
        /// Reads the subject's current value synchronously instead of waiting for an emission.
        /// </summary>
        public bool IsSimulationEnabled => _simulationEnabledController.GetSubject().Value;
 
        public IObservable<decimal?> RawValue { get; }
        /// <summary>
        /// Fixed raw range 0–1023, separate from the caller-supplied RawMinScalePoint and
        /// RawMaxScalePoint that RawValue actually uses.
        /// </summary>
        public IObservable<decimal?> RawMinValue
        {
            get
            {
                decimal value = 0;
                return Observable.Return((decimal?)value);
            }
        }

        public IObservable<decimal?> RawMaxValue
        {
            get
            {
                int value = 1023;
                return Observable.Return((decimal?)value);
            }
        }


        public IObservable<decimal?> RawMinScalePoint { get; }
        public IObservable<decimal?> RawMaxScalePoint { get; }

        public IObservable<decimal?> EuValue { get; }
        public IObservable<decimal?> EuMinValue
        {
            get
            {
                int value = 4;
                return Observable.Return((decimal?)value);
            }
        }

        public IObservable<decimal?> EuMaxValue
        {
            get
            {
                int value = 20;
                return Observable.Return((decimal?)value);
            }
        }

        
        public IObservable<decimal?> RelativeMinValue
        {
            get
            {
                decimal value = 0;
                return Observable.Return((decimal?)value);

            }
        }

        public IObservable<decimal?> RelativeMaxValue
        {
            get
            {
                int value = 100;
                return Observable.Return((decimal?)value);
            } 
        }
        
        public IObservable<decimal?> RelativeValue { get; }
        public IObservable<string> EuUnit { get; } = Observable.Return("mA");

        public StatusInterfaceAnalogPortInfoBase(
            BehaviorSubjectEx<bool> simulationEnabledController,
            string portTextId,
            DataObjectImatic<DataObjectValueDecimal> valueDo,
            IObservable<decimal?> minValue,
            IObservable<decimal?> maxValue,
            IObservable<bool>? isEnabled=null)
        {
            _simulationEnabledController = simulationEnabledController;
            ValueDo = valueDo;
            PortTextId = portTextId;
            RawMinScalePoint = minValue;
            RawMaxScalePoint = maxValue;
           

            
            // For example, a stored 1200 becomes 12 mA. A null stays null, because the division is
            // lifted over decimal?.
            EuValue = ValueDo.Value.ValueObs.GetSubject().Select(x => x / 100).ReusableReplay(1).RefCount();
            // Nothing is emitted until all five inputs have produced a value; the constant ranges
            // emit at once. With scale points 0 and 1000, 12 mA gives (12 − 4) / (20 − 4) × 1000 +
            // 0 = 500.
            RawValue = RawMinScalePoint
                .CombineLatest(RawMaxScalePoint, EuMinValue, EuMaxValue, EuValue,
                    (rawMin, rawMax, euMin, euMax, euValue) =>
                    {
                        // If any input is null, the result is null rather than a partial value.
                        if (rawMin == null || rawMax == null || euMin == null || euMax == null || euValue == null)
                        {
                            return null;
                        }

                        return (euValue - euMin) / (euMax - euMin) * (rawMax - rawMin) + rawMin;
                    })
                .ReusableReplay(1).RefCount();
            // 4 mA maps to 0, 12 mA to 50 and 20 mA to 100. Values outside the range are not
            // clamped: 2 mA gives −12.5.
            RelativeValue = EuMinValue
                .CombineLatest(EuMaxValue, EuValue, RelativeMinValue, RelativeMaxValue,
                    (euMin, euMax, euValue, relativeMin, relativeMax) =>
                    {
                        if (euMin == null || euMax == null || euValue == null || relativeMin == null || relativeMax == null)
                        {
                            return null;
                        }

                        return (euValue - euMin) / (euMax - euMin) * (relativeMax - relativeMin) + relativeMin;
                    })
                .ReusableReplay(1).RefCount();
            

            if (isEnabled != null)
            {
                IsEnabledObs = isEnabled;
                // The subscription is kept so that IsEnabled can answer synchronously with the
                // latest emitted value.
                IsEnabledObs.Subscribe(x => _isEnabled = x);
            }
        }

        /// <summary>
        /// Converts a raw reading to engineering units. With raw 0–1000, EU 4–20 and absMin 0, the
        /// resolution is 0.016 and the normalized minimum is 4, so a raw value of 500 gives 4 + 500
        /// × 0.016 = 12.
        /// </summary>
        private static decimal CalculateNormalizedValue(
            decimal absMin,
            decimal rawMin,
            decimal rawMax,
            decimal rawCurrent,
            decimal euMin,
            decimal euMax
        )
        {
            var normalizedMin = CalculateNormalizedMinValue(absMin, rawMin, rawMax, euMin, euMax);
            var resolution = CalculateResolution(rawMin, rawMax, euMin, euMax);
            return (normalizedMin + (rawCurrent * resolution));
        }

        private static decimal CalculateNormalizedMinValue(decimal absMin, decimal rawMin, decimal rawMax,
            decimal euMin, decimal euMax)
        {
            var resolution = CalculateResolution(rawMin, rawMax, euMin, euMax);
            // Extends the EU range below euMin by the raw distance from absMin. With absMin −100
            // and rawMin 0 at a resolution of 0.016, the result is 4 − 100 × 0.016 = 2.4.
            return euMin - (rawMin - absMin) * resolution;
        }

        private static decimal CalculateNormalizedMaxValue(decimal absMax, decimal rawMin, decimal rawMax,
            decimal euMin, decimal euMax)
        {
            var resolution = CalculateResolution(rawMin, rawMax, euMin, euMax);
            // Extends the EU range above euMax in the same way. With absMax 1100 and rawMax 1000,
            // the result is 20 + 100 × 0.016 = 21.6.
            return euMax + (absMax - rawMax) * resolution;
        }

        private static decimal CalculateResolution(decimal rawMin, decimal rawMax, decimal euMin, decimal euMax)
        {
            var raw = (rawMax - rawMin);
            // Gives engineering units per raw unit. Equal rawMin and rawMax make decimal division
            // throw DivideByZeroException.
            return ((euMax - euMin) / raw);
        }
    }
}
