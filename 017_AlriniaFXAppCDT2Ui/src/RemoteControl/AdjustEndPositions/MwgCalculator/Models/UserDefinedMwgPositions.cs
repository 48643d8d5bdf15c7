using System;
using ReactiveUI;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions.MwgCalculator.Models
{
	/// <summary>
	/// Reactive holder for the end positions the user enters: unit-based values, their increments and
	/// the total-stroke/valve-position inputs. Built like ActuatorUnitBasedMwgPositions: each property
	/// pairs a BehaviorSubjectEx with an observable.
	/// </summary>
	public class UserDefinedMwgPositions : DisposableReactiveObject
	{
		private readonly BehaviorSubjectEx<bool> _calculationViaTotalStrokeAndCurrentValvePositionSubject = new BehaviorSubjectEx<bool>();
		public bool CalculationViaTotalStrokeAndCurrentValvePosition
		{
			get { return _calculationViaTotalStrokeAndCurrentValvePositionSubject.GetSubject(nameof(CalculationViaTotalStrokeAndCurrentValvePosition)).Value; }
			set { if (Equals(_calculationViaTotalStrokeAndCurrentValvePositionSubject.GetSubject(nameof(CalculationViaTotalStrokeAndCurrentValvePosition)).Value, value)) return; _calculationViaTotalStrokeAndCurrentValvePositionSubject.GetSubject(nameof(CalculationViaTotalStrokeAndCurrentValvePosition)).OnNext(value); this.RaisePropertyChanged(); }
		}
		public IObservable<bool> CalculationViaTotalStrokeAndCurrentValvePositionObs => _calculationViaTotalStrokeAndCurrentValvePositionSubject.GetSubject(nameof(CalculationViaTotalStrokeAndCurrentValvePositionObs));

		private readonly BehaviorSubjectEx<double> _currentValvePositionPercentSubject = new BehaviorSubjectEx<double>();
		public double CurrentValvePositionPercent
		{
			get { return _currentValvePositionPercentSubject.GetSubject(nameof(CurrentValvePositionPercent)).Value; }
			set { if (Equals(_currentValvePositionPercentSubject.GetSubject(nameof(CurrentValvePositionPercent)).Value, value)) return; _currentValvePositionPercentSubject.GetSubject(nameof(CurrentValvePositionPercent)).OnNext(value); this.RaisePropertyChanged(); }
		}
		public IObservable<double> CurrentValvePositionPercentObs => _currentValvePositionPercentSubject.GetSubject(nameof(CurrentValvePositionPercentObs));

		private readonly BehaviorSubjectEx<double?> _totalUnitBasedStrokeSubject = new BehaviorSubjectEx<double?>();
		public double? TotalUnitBasedStroke
		{
			get { return _totalUnitBasedStrokeSubject.GetSubject(nameof(TotalUnitBasedStroke)).Value; }
			set { if (Equals(_totalUnitBasedStrokeSubject.GetSubject(nameof(TotalUnitBasedStroke)).Value, value)) return; _totalUnitBasedStrokeSubject.GetSubject(nameof(TotalUnitBasedStroke)).OnNext(value); this.RaisePropertyChanged(); }
		}
		public IObservable<double?> TotalUnitBasedStrokeObs => _totalUnitBasedStrokeSubject.GetSubject(nameof(TotalUnitBasedStrokeObs));

		private readonly BehaviorSubjectEx<double?> _unitBasedActualSubject = new BehaviorSubjectEx<double?>();
		public double? UnitBasedActual
		{
			get { return _unitBasedActualSubject.GetSubject(nameof(UnitBasedActual)).Value; }
			set { if (Equals(_unitBasedActualSubject.GetSubject(nameof(UnitBasedActual)).Value, value)) return; _unitBasedActualSubject.GetSubject(nameof(UnitBasedActual)).OnNext(value); this.RaisePropertyChanged(); }
		}
		public IObservable<double?> UnitBasedActualObs => _unitBasedActualSubject.GetSubject(nameof(UnitBasedActualObs));

		private readonly BehaviorSubjectEx<double?> _unitBasedCloseSubject = new BehaviorSubjectEx<double?>();
		public double? UnitBasedClose
		{
			get { return _unitBasedCloseSubject.GetSubject(nameof(UnitBasedClose)).Value; }
			set { if (Equals(_unitBasedCloseSubject.GetSubject(nameof(UnitBasedClose)).Value, value)) return; _unitBasedCloseSubject.GetSubject(nameof(UnitBasedClose)).OnNext(value); this.RaisePropertyChanged(); }
		}
		public IObservable<double?> UnitBasedCloseObs => _unitBasedCloseSubject.GetSubject(nameof(UnitBasedCloseObs));

		private readonly BehaviorSubjectEx<double?> _unitBasedOpenSubject = new BehaviorSubjectEx<double?>();
		public double? UnitBasedOpen
		{
			get { return _unitBasedOpenSubject.GetSubject(nameof(UnitBasedOpen)).Value; }
			set { if (Equals(_unitBasedOpenSubject.GetSubject(nameof(UnitBasedOpen)).Value, value)) return; _unitBasedOpenSubject.GetSubject(nameof(UnitBasedOpen)).OnNext(value); this.RaisePropertyChanged(); }
		}
		public IObservable<double?> UnitBasedOpenObs => _unitBasedOpenSubject.GetSubject(nameof(UnitBasedOpenObs));

		private readonly BehaviorSubjectEx<double?> _unitBasedStrokeSubject = new BehaviorSubjectEx<double?>();
		public double? UnitBasedStroke
		{
			get { return _unitBasedStrokeSubject.GetSubject(nameof(UnitBasedStroke)).Value; }
			set { if (Equals(_unitBasedStrokeSubject.GetSubject(nameof(UnitBasedStroke)).Value, value)) return; _unitBasedStrokeSubject.GetSubject(nameof(UnitBasedStroke)).OnNext(value); this.RaisePropertyChanged(); }
		}
		public IObservable<double?> UnitBasedStrokeObs => _unitBasedStrokeSubject.GetSubject(nameof(UnitBasedStrokeObs));

		private readonly BehaviorSubjectEx<uint?> _incrementsCloseSubject = new BehaviorSubjectEx<uint?>();
		public uint? IncrementsClose
		{
			get { return _incrementsCloseSubject.GetSubject(nameof(IncrementsClose)).Value; }
			set { if (Equals(_incrementsCloseSubject.GetSubject(nameof(IncrementsClose)).Value, value)) return; _incrementsCloseSubject.GetSubject(nameof(IncrementsClose)).OnNext(value); this.RaisePropertyChanged(); }
		}
		public IObservable<uint?> IncrementsCloseObs => _incrementsCloseSubject.GetSubject(nameof(IncrementsCloseObs));

		private readonly BehaviorSubjectEx<uint?> _incrementsOpenSubject = new BehaviorSubjectEx<uint?>();
		public uint? IncrementsOpen
		{
			get { return _incrementsOpenSubject.GetSubject(nameof(IncrementsOpen)).Value; }
			set { if (Equals(_incrementsOpenSubject.GetSubject(nameof(IncrementsOpen)).Value, value)) return; _incrementsOpenSubject.GetSubject(nameof(IncrementsOpen)).OnNext(value); this.RaisePropertyChanged(); }
		}
		public IObservable<uint?> IncrementsOpenObs => _incrementsOpenSubject.GetSubject(nameof(IncrementsOpenObs));

		private readonly BehaviorSubjectEx<uint?> _incrementsStrokeSubject = new BehaviorSubjectEx<uint?>();
		public uint? IncrementsStroke
		{
			get { return _incrementsStrokeSubject.GetSubject(nameof(IncrementsStroke)).Value; }
			set { if (Equals(_incrementsStrokeSubject.GetSubject(nameof(IncrementsStroke)).Value, value)) return; _incrementsStrokeSubject.GetSubject(nameof(IncrementsStroke)).OnNext(value); this.RaisePropertyChanged(); }
		}
		public IObservable<uint?> IncrementsStrokeObs => _incrementsStrokeSubject.GetSubject(nameof(IncrementsStrokeObs));
	}
}
