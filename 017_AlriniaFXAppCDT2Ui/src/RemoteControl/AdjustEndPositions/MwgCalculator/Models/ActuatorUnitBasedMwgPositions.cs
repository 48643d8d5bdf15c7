/*
 * Holds five nullable unit-based values: actual position, close, open, stroke and calculated
 * stroke. Each value is stored in its own behavior subject and exposed both as a bindable property
 * and as an observable. Setters return early when the new value equals the current one. So
 * subscribers and PropertyChanged react only to real changes, and the subject is updated before
 * PropertyChanged is raised.
 */
using System;
using ReactiveUI;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions.MwgCalculator.Models
{
	public class ActuatorUnitBasedMwgPositions : DisposableReactiveObject
	{
		private readonly BehaviorSubjectEx<double?> _actualPositionSubject = new BehaviorSubjectEx<double?>();
		public double? ActualPosition
		{
			get { return _actualPositionSubject.GetSubject(nameof(ActualPosition)).Value; }
			// Equals on the boxed nullable values treats null and null as equal, so clearing an
			// already-null value emits nothing.
			set { if (Equals(_actualPositionSubject.GetSubject(nameof(ActualPosition)).Value, value)) return; _actualPositionSubject.GetSubject(nameof(ActualPosition)).OnNext(value); this.RaisePropertyChanged();
			}
		}
		/// <summary>
		/// The observable and the property read the same subject, so a property set is seen by
		/// subscribers of this stream.
		/// </summary>
		public IObservable<double?> ActualPositionObs => _actualPositionSubject.GetSubject(nameof(ActualPositionObs));

		private readonly BehaviorSubjectEx<double?> _closeSubject = new BehaviorSubjectEx<double?>();
		public double? Close
		{
			get { return _closeSubject.GetSubject(nameof(Close)).Value; }
			set { if (Equals(_closeSubject.GetSubject(nameof(Close)).Value, value)) return; _closeSubject.GetSubject(nameof(Close)).OnNext(value); this.RaisePropertyChanged();
			}
		}
		public IObservable<double?> CloseObs => _closeSubject.GetSubject(nameof(CloseObs));

		private readonly BehaviorSubjectEx<double?> _openSubject = new BehaviorSubjectEx<double?>();
		public double? Open
		{
			get { return _openSubject.GetSubject(nameof(Open)).Value; }
			set { if (Equals(_openSubject.GetSubject(nameof(Open)).Value, value)) return; _openSubject.GetSubject(nameof(Open)).OnNext(value); this.RaisePropertyChanged();
			}
		}

		public IObservable<double?> OpenObs => _openSubject.GetSubject(nameof(OpenObs));

		private readonly BehaviorSubjectEx<double?> _strokeSubject = new BehaviorSubjectEx<double?>();
		public double? Stroke
		{
			get { return _strokeSubject.GetSubject(nameof(Stroke)).Value; }
			set { if (Equals(_strokeSubject.GetSubject(nameof(Stroke)).Value, value)) return; _strokeSubject.GetSubject(nameof(Stroke)).OnNext(value); this.RaisePropertyChanged();
			}
		}
		public IObservable<double?> StrokeObs => _strokeSubject.GetSubject(nameof(StrokeObs));

        /// <summary>
        /// CalculatedStroke is kept apart from Stroke, so the two values can differ and be observed
        /// separately.
        /// </summary>
        private readonly BehaviorSubjectEx<double?> _calculatedStrokeSubject = new BehaviorSubjectEx<double?>();
        public double? CalculatedStroke
        {
            get { return _calculatedStrokeSubject.GetSubject(nameof(CalculatedStroke)).Value; }
            set { if (Equals(_calculatedStrokeSubject.GetSubject(nameof(CalculatedStroke)).Value, value)) return; _calculatedStrokeSubject.GetSubject(nameof(CalculatedStroke)).OnNext(value); this.RaisePropertyChanged();
            }
        }
        public IObservable<double?> CalculatedStrokeObs => _calculatedStrokeSubject.GetSubject(nameof(CalculatedStrokeObs));
	}
}
