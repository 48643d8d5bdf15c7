/*
 * Holds the results of the position calculation as nullable properties that all start as null.
 * Each property is backed by its own BehaviorSubjectEx: the getter reads the subject's current
 * value, and a matching Obs property exposes the same subject as an observable. A setter does
 * nothing when the new value equals the stored one. Otherwise it pushes the value into the subject
 * and then raises PropertyChanged, so both observable subscribers and bindings hear each real
 * change in that order. Integer and bool properties compare with the lifted == operator, while
 * double properties use a null-aware check with a tolerance.
 */
using System;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Position.Calculator
{    
    /// <summary>
    /// None of the setters call each other, so a caller that needs several values kept consistent
    /// must set each one itself.
    /// </summary>
    public class PositionCalculatorOutputs : DisposableReactiveObject
    {
        //IncrementsStroke
        private readonly BehaviorSubjectEx<uint?> _incrementsStrokeSubject = new BehaviorSubjectEx<uint?>(null);

        /// <summary>
        /// Lifted equality treats null and null as equal, so setting null twice, or 5 after 5,
        /// publishes nothing, while null to 5 or 5 to null publishes.
        /// </summary>
        public uint? IncrementsStroke
        {
            get => _incrementsStrokeSubject.GetSubject().Value;
            set
            {
                if (value == _incrementsStrokeSubject.GetSubject().Value) return;
                _incrementsStrokeSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// This is the same subject that backs the property, so it emits on every accepted set,
        /// including from code that sets through the property.
        /// </summary>
        public IObservable<uint?> IncrementsStrokeObs => _incrementsStrokeSubject.GetSubject();

        //IsActualStrokeValid
        private readonly BehaviorSubjectEx<bool?> _isActualStrokeValidSubject = new BehaviorSubjectEx<bool?>(null);

        /// <summary>
        /// The three-state value is compared with lifted ==, so a change from null to false counts
        /// as a change and is published.
        /// </summary>
        public bool? IsActualStrokeValid
        {
            get => _isActualStrokeValidSubject.GetSubject().Value;
            set
            {
                if (_isActualStrokeValidSubject.GetSubject().Value == value) return;
                _isActualStrokeValidSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> IsActualStrokeValidObs => _isActualStrokeValidSubject.GetSubject();

        //ActualIncrementsStroke
        private readonly BehaviorSubjectEx<uint?> _actualIncrementsStrokeIfActualIsOpenSubject =
            new BehaviorSubjectEx<uint?>(null);

        /// <summary>
        /// Has the same change rule as IncrementsStroke but is stored in its own subject,
        /// independent of the other increment values.
        /// </summary>
        public uint? ActualIncrementsStrokeIfActualIsOpen
        {
            get => _actualIncrementsStrokeIfActualIsOpenSubject.GetSubject().Value;
            set
            {
                if (value == _actualIncrementsStrokeIfActualIsOpenSubject.GetSubject().Value) return;
                _actualIncrementsStrokeIfActualIsOpenSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<uint?> ActualIncrementsStrokeIfActualIsOpenObs =>
            _actualIncrementsStrokeIfActualIsOpenSubject.GetSubject();

        //IsActualIncrementsStrokeValid
        private readonly BehaviorSubjectEx<bool?> _isActualIncrementsStrokeValidIfActualIsOpenSubject =
            new BehaviorSubjectEx<bool?>(null);

        /// <summary>
        /// A false value is not the same as null here: moving between them publishes, while
        /// repeating either one does not.
        /// </summary>
        public bool? IsActualIncrementsStrokeValidIfActualIsOpen
        {
            get => _isActualIncrementsStrokeValidIfActualIsOpenSubject.GetSubject().Value;
            set
            {
                if (value == _isActualIncrementsStrokeValidIfActualIsOpenSubject.GetSubject().Value) return;
                _isActualIncrementsStrokeValidIfActualIsOpenSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> IsActualIncrementsStrokeValidIfActualIsOpenObs =>
            _isActualIncrementsStrokeValidIfActualIsOpenSubject.GetSubject();

        //ActualIncrementsStroke
        private readonly BehaviorSubjectEx<uint?> _actualIncrementsStrokeIfActualIsCloseSubject =
            new BehaviorSubjectEx<uint?>(null);

        /// <summary>
        /// Kept in a separate subject from the open-side counterpart, so setting one never notifies
        /// subscribers of the other.
        /// </summary>
        public uint? ActualIncrementsStrokeIfActualIsClose
        {
            get => _actualIncrementsStrokeIfActualIsCloseSubject.GetSubject().Value;
            set
            {
                if (value == _actualIncrementsStrokeIfActualIsCloseSubject.GetSubject().Value) return;
                _actualIncrementsStrokeIfActualIsCloseSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<uint?> ActualIncrementsStrokeIfActualIsCloseObs =>
            _actualIncrementsStrokeIfActualIsCloseSubject.GetSubject();

        //IsActualIncrementsStrokeValid
        private readonly BehaviorSubjectEx<bool?> _isActualIncrementsStrokeValidIfActualIsCloseSubject =
            new BehaviorSubjectEx<bool?>(null);

        /// <summary>
        /// Follows the same bool? rule as the open-side flag above.
        /// </summary>
        public bool? IsActualIncrementsStrokeValidIfActualIsClose
        {
            get => _isActualIncrementsStrokeValidIfActualIsCloseSubject.GetSubject().Value;
            set
            {
                if (value == _isActualIncrementsStrokeValidIfActualIsCloseSubject.GetSubject().Value) return;
                _isActualIncrementsStrokeValidIfActualIsCloseSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> IsActualIncrementsStrokeValidIfActualIsCloseObs =>
            _isActualIncrementsStrokeValidIfActualIsCloseSubject.GetSubject();

        //ActualPosition
        private readonly BehaviorSubjectEx<double?> _actualPositionSubject = new BehaviorSubjectEx<double?>(null);

        /// <summary>
        /// The nullable double cannot rely on ==, so the setter checks the null cases first and
        /// then the numbers.
        /// </summary>
        public double? ActualPosition
        {
            get => _actualPositionSubject.GetSubject().Value;
            set
            {
                // Both null means no change; null to a number, or a number to null, falls through
                // and publishes.
                if (value == null && _actualPositionSubject.GetSubject().Value == null) return;
                // No nonzero difference between two doubles is smaller than double.Epsilon, so
                // only equal values are skipped, e.g. 50.0 then 50.0 is dropped but 50.0 then
                // 50.0000001 is published; NaN never compares below it, so each NaN set publishes
                // again.
                if (value != null && _actualPositionSubject.GetSubject().Value != null)
                    if (Math.Abs(value.Value - _actualPositionSubject.GetSubject().Value.Value) < double.Epsilon)
                        return;

                // The subject is updated before PropertyChanged, so a handler that reads the
                // getter already sees the new value.
                _actualPositionSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Subscribers to this stream are notified before PropertyChanged is raised for the same
        /// set.
        /// </summary>
        public IObservable<double?> ActualPositionObs => _actualPositionSubject.GetSubject();

        //ActualPositionWithOverflow
        private readonly BehaviorSubjectEx<double?> _actualPositionWithOverflowSubject =
            new BehaviorSubjectEx<double?>(null);

        /// <summary>
        /// Uses the same double comparison as ActualPosition in a separate subject, so the two
        /// positions can be set and observed on their own.
        /// </summary>
        public double? ActualPositionWithOverflow
        {
            get => _actualPositionWithOverflowSubject.GetSubject().Value;
            set
            {
                if (value == null && _actualPositionWithOverflowSubject.GetSubject().Value == null) return;
                if (value != null && _actualPositionWithOverflowSubject.GetSubject().Value != null)
                    if (Math.Abs(value.Value - _actualPositionWithOverflowSubject.GetSubject().Value.Value) <
                        double.Epsilon)
                        return;
                _actualPositionWithOverflowSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<double?> ActualPositionWithOverflowObs =>
            _actualPositionWithOverflowSubject.GetSubject();

        //IsOverflowClose
        private readonly BehaviorSubjectEx<bool?> _isOverflowCloseSubject = new BehaviorSubjectEx<bool?>(null);

        /// <summary>
        /// The close-side flag is a plain bool? and follows the lifted-equality rule.
        /// </summary>
        public bool? IsOverflowClose
        {
            get => _isOverflowCloseSubject.GetSubject().Value;
            set
            {
                if (value == _isOverflowCloseSubject.GetSubject().Value) return;
                _isOverflowCloseSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> IsOverflowCloseObs => _isOverflowCloseSubject.GetSubject();

        //IsOverflowOpen
        private readonly BehaviorSubjectEx<bool?> _isOverflowOpenSubject = new BehaviorSubjectEx<bool?>(null);

        /// <summary>
        /// Independent of IsOverflowClose; setting one does not touch the other.
        /// </summary>
        public bool? IsOverflowOpen
        {
            get => _isOverflowOpenSubject.GetSubject().Value;
            set
            {
                if (value == _isOverflowOpenSubject.GetSubject().Value) return;
                _isOverflowOpenSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> IsOverflowOpenObs => _isOverflowOpenSubject.GetSubject();

        //OverflowCloseInIncrements
        private readonly BehaviorSubjectEx<uint?> _incrementsOverflowCloseSubject =
            new BehaviorSubjectEx<uint?>(null);

        /// <summary>
        /// A uint? with the same rule, kept apart from the double OverflowClose property below,
        /// which has its own subject.
        /// </summary>
        public uint? IncrementsOverflowClose
        {
            get => _incrementsOverflowCloseSubject.GetSubject().Value;
            set
            {
                if (value == _incrementsOverflowCloseSubject.GetSubject().Value) return;
                _incrementsOverflowCloseSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<uint?> IncrementsOverflowCloseObs => _incrementsOverflowCloseSubject.GetSubject();

        //OverflowOpenInIncrements
        private readonly BehaviorSubjectEx<uint?> _incrementsOverflowOpenSubject = new BehaviorSubjectEx<uint?>(null);

        /// <summary>
        /// The open-side counterpart of IncrementsOverflowClose, with the same null and equality
        /// rules.
        /// </summary>
        public uint? IncrementsOverflowOpen
        {
            get => _incrementsOverflowOpenSubject.GetSubject().Value;
            set
            {
                if (value == _incrementsOverflowOpenSubject.GetSubject().Value) return;
                _incrementsOverflowOpenSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<uint?> IncrementsOverflowOpenObs => _incrementsOverflowOpenSubject.GetSubject();

        //OverflowClose
        private readonly BehaviorSubjectEx<double?> _overflowCloseSubject = new BehaviorSubjectEx<double?>(null);

        /// <summary>
        /// A double with the same null handling and exact-equality skip as ActualPosition.
        /// </summary>
        public double? OverflowClose
        {
            get => _overflowCloseSubject.GetSubject().Value;
            set
            {
                if (value == null && _overflowCloseSubject.GetSubject().Value == null) return;
                if (value != null && _overflowCloseSubject.GetSubject().Value != null)
                    if (Math.Abs(value.Value - _overflowCloseSubject.GetSubject().Value.Value) <
                        double.Epsilon)
                        return;
                _overflowCloseSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<double?> OverflowCloseObs => _overflowCloseSubject.GetSubject();

        private readonly BehaviorSubjectEx<double?> _overflowOpenSubject = new BehaviorSubjectEx<double?>(null);

        /// <summary>
        /// Mirrors OverflowClose for the open side, with its own subject and the same double
        /// comparison.
        /// </summary>
        public double? OverflowOpen
        {
            get => _overflowOpenSubject.GetSubject().Value;
            set
            {
                if (value == null && _overflowOpenSubject.GetSubject().Value == null) return;
                if (value != null && _overflowOpenSubject.GetSubject().Value != null)
                    if (Math.Abs(value.Value - _overflowOpenSubject.GetSubject().Value.Value) <
                        double.Epsilon)
                        return;

                _overflowOpenSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<double?> OverflowOpenObs => _overflowOpenSubject.GetSubject();




        //ActualIncrementsCountRelativeToClose
        private readonly BehaviorSubjectEx<long?> _actualIncrementsStrokeRelativeToCloseSubject =
            new BehaviorSubjectEx<long?>(null);

        /// <summary>
        /// Stored as long? rather than uint?, so negative values are accepted; lifted == still
        /// skips repeats and null-to-null.
        /// </summary>
        public long? ActualIncrementsStrokeRelativeToClose
        {
            get => _actualIncrementsStrokeRelativeToCloseSubject.GetSubject().Value;
            set
            {
                if (value == _actualIncrementsStrokeRelativeToCloseSubject.GetSubject().Value) return;
                _actualIncrementsStrokeRelativeToCloseSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<long?> ActualIncrementsStrokeRelativeToCloseObs =>
            _actualIncrementsStrokeRelativeToCloseSubject.GetSubject();

        //ActualIncrementsCountRelativeToOpen
        private readonly BehaviorSubjectEx<long?> _actualIncrementsStrokeRelativeToOpenSubject =
            new BehaviorSubjectEx<long?>(null);

        /// <summary>
        /// The open-side counterpart, also long?, with the same change rule.
        /// </summary>
        public long? ActualIncrementsStrokeRelativeToOpen
        {
            get => _actualIncrementsStrokeRelativeToOpenSubject.GetSubject().Value;
            set
            {
                if (value == _actualIncrementsStrokeRelativeToOpenSubject.GetSubject().Value) return;
                _actualIncrementsStrokeRelativeToOpenSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Exposes the backing subject directly, like the other Obs properties, so it emits each
        /// value this setter accepts.
        /// </summary>
        public IObservable<long?> ActualIncrementsStrokeRelativeToOpenObs =>
            _actualIncrementsStrokeRelativeToOpenSubject.GetSubject();
    }
}
