/*
 * Holds the inputs of an actuator position calculation as nullable values that can be read, bound
 * to and observed. Rotation, the open, close and actual increments, the control percentage and the
 * max stroke each live in a BehaviorSubjectEx that starts at null. Each setter drops a value equal
 * to the current one, then pushes it into the subject and raises PropertyChanged, so Rx
 * subscribers through the matching Obs property and bound views see the same change. The
 * resolution is fixed at construction. The two Original values are plain fields that only raise
 * PropertyChanged.
 */
using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Position.Calculator
{
    public class PositionCalculatorInputs : DisposableReactiveObject
    {
        private readonly BehaviorSubjectEx<Rotation?> _rotationSubject = new BehaviorSubjectEx<Rotation?>(null);
        private readonly BehaviorSubjectEx<uint?> _incrementsOpenSubject = new BehaviorSubjectEx<uint?>(null);
        private readonly BehaviorSubjectEx<uint?> _incrementsCloseSubject = new BehaviorSubjectEx<uint?>(null);
        private readonly BehaviorSubjectEx<uint?> _incrementsActualSubject = new BehaviorSubjectEx<uint?>(null);
        private readonly BehaviorSubjectEx<double?> _actualControlPercentagePositionSubject = new BehaviorSubjectEx<double?>(null);
        private readonly BehaviorSubjectEx<uint?> _maxStrokeIncrementsSubject = new BehaviorSubjectEx<uint?>(null);


        /// <summary>
        /// These two fields have no subject behind them, so a change reaches bindings through
        /// PropertyChanged but never reaches any Obs stream.
        /// </summary>
        private uint? _originalIncrementsClose;
        private uint? _originalIncrementsOpen;


        public uint? MwgResolutionIncrements { get; }

        public uint? MwgMaxIncrementValue { get; }


        public PositionCalculatorInputs(uint? mwgResolutionIncrements, uint? maxStroke)
        {
            MwgResolutionIncrements = mwgResolutionIncrements;

            // Lifted nullable arithmetic: a resolution of 4096 gives 4095, and a null resolution
            // gives null.
            MwgMaxIncrementValue = mwgResolutionIncrements - 1;

            // Goes through the property setter, so a non-null stroke is published to the subject
            // and raises PropertyChanged, while null matches the subject's initial null and
            // returns early.
            MaxStrokeIncrements = maxStroke;
        }


        /// <summary>
        /// Any Rotation subscriber first gets null as the subject's starting value, as do
        /// subscribers to the other Obs streams.
        /// </summary>
        public Rotation? Rotation
        {
            get => _rotationSubject.GetSubject(nameof(Rotation)).Value;
            set
            {
                if (value == _rotationSubject.GetSubject(nameof(Rotation)).Value) return;
                _rotationSubject.GetSubject(nameof(Rotation)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }
        public IObservable<Rotation?> RotationObs => _rotationSubject.GetSubject(nameof(RotationObs));


        public uint? IncrementsOpen
        {
            get => _incrementsOpenSubject.GetSubject(nameof(IncrementsOpen)).Value;
            set
            {
                if (value == _incrementsOpenSubject.GetSubject(nameof(IncrementsOpen)).Value) return;
                _incrementsOpenSubject.GetSubject(nameof(IncrementsOpen)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }
        public IObservable<uint?> IncrementsOpenObs => _incrementsOpenSubject.GetSubject(nameof(IncrementsOpenObs));


        public uint? IncrementsClose
        {
            get => _incrementsCloseSubject.GetSubject(nameof(IncrementsClose)).Value;
            set
            {
                if (value == _incrementsCloseSubject.GetSubject(nameof(IncrementsClose)).Value) return;
                _incrementsCloseSubject.GetSubject(nameof(IncrementsClose)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }
        public IObservable<uint?> IncrementsCloseObs => _incrementsCloseSubject.GetSubject(nameof(IncrementsCloseObs));


        public uint? IncrementsActual
        {
            get => _incrementsActualSubject.GetSubject(nameof(IncrementsActual)).Value;
            set
            {
                if (value == _incrementsActualSubject.GetSubject(nameof(IncrementsActual)).Value) return;
                _incrementsActualSubject.GetSubject(nameof(IncrementsActual)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }
        public IObservable<uint?> IncrementsActualObs => _incrementsActualSubject.GetSubject(nameof(IncrementsActualObs));


        public double? ActualControlPercentagePosition
        {
            get => _actualControlPercentagePositionSubject.GetSubject(nameof(ActualControlPercentagePosition)).Value;
            set
            {
                // Null to null is no change. A switch between null and a number always publishes.
                if (!value.HasValue && !_actualControlPercentagePositionSubject.GetSubject(nameof(ActualControlPercentagePosition)).Value.HasValue) return;
                // Two numbers count as equal only when they differ by less than double.Epsilon,
                // which in practice means an exact match. So 42.0 followed by 42.0 is dropped,
                // while 42.0 followed by 42.0000001 publishes.
                if (value.HasValue && _actualControlPercentagePositionSubject.GetSubject(nameof(ActualControlPercentagePosition)).Value.HasValue)
                    if (Math.Abs(value.Value - _actualControlPercentagePositionSubject.GetSubject(nameof(ActualControlPercentagePosition)).Value.Value) < double.Epsilon) return;
                _actualControlPercentagePositionSubject.GetSubject(nameof(ActualControlPercentagePosition)).OnNext(value);
                this.RaisePropertyChanged();
                // The formatted string is derived from this value and has no setter of its own, so
                // its change must be raised here for bindings to refresh.
                this.RaisePropertyChanged(nameof(ActualControlPercentagePositionString));
            }
        }
        public IObservable<double?> ActualControlPercentagePositionObs => _actualControlPercentagePositionSubject.GetSubject(nameof(ActualControlPercentagePositionObs));

        /// <summary>
        /// F1 rounds to one decimal using the current culture, so 42.37 becomes "42.4 %". A null
        /// percentage gives "n/a".
        /// </summary>
        public string ActualControlPercentagePositionString => !ActualControlPercentagePosition.HasValue? "n/a" : $"{ActualControlPercentagePosition.Value:F1} %";

        public uint? MaxStrokeIncrements
        {
            get => _maxStrokeIncrementsSubject.GetSubject(nameof(MaxStrokeIncrements)).Value;
            set
            {
                if (value == _maxStrokeIncrementsSubject.GetSubject(nameof(MaxStrokeIncrements)).Value) return;
                _maxStrokeIncrementsSubject.GetSubject(nameof(MaxStrokeIncrements)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }
        public IObservable<uint?> MaxStrokeIncrementsObs => _maxStrokeIncrementsSubject.GetSubject(nameof(MaxStrokeIncrementsObs));



        /// <summary>
        /// Unlike the subject-backed properties, a change here raises only PropertyChanged and
        /// reaches no observable.
        /// </summary>
        public uint? OriginalIncrementsClose
        {
            get => _originalIncrementsClose;
            set
            {
                if (value == _originalIncrementsClose) return;
                _originalIncrementsClose = value;
                this.RaisePropertyChanged();
            }
        }

        public uint? OriginalIncrementsOpen
        {
            get => _originalIncrementsOpen;
            set
            {
                if (value == _originalIncrementsOpen) return;
                _originalIncrementsOpen = value;
                this.RaisePropertyChanged();
            }
        }
    }
}
