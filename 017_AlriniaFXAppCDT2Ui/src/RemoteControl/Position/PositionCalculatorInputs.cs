/*
 * Holds the inputs of a position calculation as nullable values: rotation, open, close and actual
 * increments, percentage position and maximum stroke, each kept in its own BehaviorSubjectEx. Each
 * of these properties has a setter that ignores an unchanged value. Otherwise the setter calls
 * OnNext on the subject and then raises PropertyChanged. Each also has a matching Obs property
 * that exposes the subject as an observable for subscribers. The resolution values are fixed at
 * construction. The two Original increment properties are plain fields that only raise
 * PropertyChanged.
 */
using ReactiveUI;
using System;
using System.Reactive.Subjects;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Position
{
    public class PositionCalculatorInputs : DisposableReactiveObject
    {

        /// <summary>
        /// Each subject is created with default, which is null for these nullable types, so every
        /// getter returns null until a value is set.
        /// </summary>
        private readonly BehaviorSubjectEx<Rotation?> _rotationSubject;
        private readonly BehaviorSubjectEx<uint?> _incrementsOpenSubject;
        private readonly BehaviorSubjectEx<uint?> _incrementsCloseSubject;
        private readonly BehaviorSubjectEx<uint?> _incrementsActualSubject;
        private readonly BehaviorSubjectEx<double?> _actualControlPercentagePositionSubject;
        private readonly BehaviorSubjectEx<uint?> _maxStrokeIncrementsSubject;
        
        /// <summary>
        /// No subject backs these two fields, so they have no observable counterpart and are not
        /// fed by the constructor.
        /// </summary>
        private uint? _originalIncrementsClose;
        private uint? _originalIncrementsOpen;
        
        public uint? MwgResolutionIncrements { get; }

        public uint? MwgMaxIncrementValue { get; }

        public PositionCalculatorInputs(uint? mwgResolutionIncrements, uint? maxStroke)
        {
            _rotationSubject = new BehaviorSubjectEx<Rotation?>(default);
            _incrementsOpenSubject = new BehaviorSubjectEx<uint?>(default);
            _incrementsCloseSubject = new BehaviorSubjectEx<uint?>(default);
            _incrementsActualSubject = new BehaviorSubjectEx<uint?>(default);
            _actualControlPercentagePositionSubject = new BehaviorSubjectEx<double?>(default);
            _maxStrokeIncrementsSubject = new BehaviorSubjectEx<uint?>(default);

            MwgResolutionIncrements = mwgResolutionIncrements;
            // Lifted nullable arithmetic: a null resolution gives null, and 4096 gives 4095. A
            // resolution of 0 wraps to uint.MaxValue, because uint subtraction is unchecked by
            // default.
            MwgMaxIncrementValue = mwgResolutionIncrements - 1;
            // Goes through the property setter, so a null maxStroke equals the initial null and
            // neither publishes nor raises PropertyChanged.
            MaxStrokeIncrements = maxStroke;
        }

        public Rotation? Rotation
        {
            get => _rotationSubject.GetSubject("Rotation").Value;
            set
            {
                // Nullable enum equality: null equals null and a value never equals null, so
                // clearing or first setting the rotation is treated as a change.
                if (value == _rotationSubject.GetSubject("Rotation").Value)
                {
                    return;
                }

                // The subject is updated before PropertyChanged is raised, so handlers that read
                // the getter already see the new value.
                _rotationSubject.GetSubject("Rotation").OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Exposes the same rotation subject as an observable, looked up with a different string
        /// than the one the getter and setter use.
        /// </summary>
        public IObservable<Rotation?> RotationObs => _rotationSubject.GetSubject("RotationObs");

        public uint? IncrementsOpen
        {
            get => _incrementsOpenSubject.GetSubject("IncrementsOpen").Value;
            set
            {
                if (value == _incrementsOpenSubject.GetSubject("IncrementsOpen").Value)
                {
                    return;
                }

                _incrementsOpenSubject.GetSubject("IncrementsOpen").OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<uint?> IncrementsOpenObs => _incrementsOpenSubject.GetSubject("IncrementsOpenObs");

        public uint? IncrementsClose
        {
            get => _incrementsCloseSubject.GetSubject("IncrementsClose").Value;
            set
            {
                if (value == _incrementsCloseSubject.GetSubject("IncrementsClose").Value)
                {
                    return;
                }

                _incrementsCloseSubject.GetSubject("IncrementsClose").OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<uint?> IncrementsCloseObs => _incrementsCloseSubject.GetSubject("IncrementsCloseObs");

        public uint? IncrementsActual
        {
            get => _incrementsActualSubject.GetSubject("IncrementsActual").Value;
            set
            {
                if (value == _incrementsActualSubject.GetSubject("IncrementsActual").Value)
                {
                    return;
                }

                _incrementsActualSubject.GetSubject("IncrementsActual").OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<uint?> IncrementsActualObs => _incrementsActualSubject.GetSubject("IncrementsActualObs");

        public double? ActualControlPercentagePosition
        {
            get => _actualControlPercentagePositionSubject.GetSubject("ActualControlPercentagePosition").Value;
            set
            {
                // Two nulls count as unchanged. A null against a value skips both checks and is
                // published.
                if (!value.HasValue && !_actualControlPercentagePositionSubject.GetSubject("ActualControlPercentagePosition").Value.HasValue)
                {
                    return;
                }

                if (value.HasValue && _actualControlPercentagePositionSubject.GetSubject("ActualControlPercentagePosition").Value.HasValue)
                {
                    // double.Epsilon is the smallest positive double, so in practice only exactly
                    // equal values are skipped. For example, 42.0 followed by 42.0000001 is still
                    // published.
                    if (Math.Abs(value.Value - _actualControlPercentagePositionSubject.GetSubject("ActualControlPercentagePosition").Value.Value) < double.Epsilon)
                    {
                        return;
                    }
                }
                _actualControlPercentagePositionSubject.GetSubject("ActualControlPercentagePosition").OnNext(value);
                this.RaisePropertyChanged();
                //that is not updated because it is depending on the Property
                this.RaisePropertyChanged(nameof(ActualControlPercentagePositionString));
            }
        }

        public IObservable<double?> ActualControlPercentagePositionObs => _actualControlPercentagePositionSubject.GetSubject("ActualControlPercentagePositionObs");

        /// <summary>
        /// Computed on each read with no storage of its own, which is why the percentage setter
        /// raises a change for this name as well.
        /// </summary>
        public string ActualControlPercentagePositionString
        {
            get
            {
                if (!ActualControlPercentagePosition.HasValue)
                {
                    return "n/a";
                }
                // F1 rounds to one decimal, so 42.36 shows as "42.4 %", using the current
                // culture's decimal separator.
                return $"{ActualControlPercentagePosition.Value:F1} %";
            }
        }

        /// <summary>
        /// Also written once by the constructor, so it can already hold a value before any caller
        /// sets it.
        /// </summary>
        public uint? MaxStrokeIncrements
        {
            get => _maxStrokeIncrementsSubject.GetSubject("MaxStrokeIncrements").Value;
            set
            {
                if (value == _maxStrokeIncrementsSubject.GetSubject("MaxStrokeIncrements").Value)
                {
                    return;
                }

                _maxStrokeIncrementsSubject.GetSubject("MaxStrokeIncrements").OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<uint?> MaxStrokeIncrementsObs => _maxStrokeIncrementsSubject.GetSubject("MaxStrokeIncrementsObs");

        /// <summary>
        /// Backed by a plain field rather than a subject, so changes reach listeners only through
        /// PropertyChanged and cannot be subscribed to as an observable.
        /// </summary>
        public uint? OriginalIncrementsClose
        {
            get => _originalIncrementsClose;
            set
            {
                if (value == _originalIncrementsClose)
                {
                    return;
                }
                _originalIncrementsClose = value;
                this.RaisePropertyChanged();
            }
        }

        public uint? OriginalIncrementsOpen
        {
            get => _originalIncrementsOpen;
            set
            {
                if (value == _originalIncrementsOpen)
                {
                    return;
                }
                _originalIncrementsOpen = value;
                this.RaisePropertyChanged();
            }
        }
    }
}
