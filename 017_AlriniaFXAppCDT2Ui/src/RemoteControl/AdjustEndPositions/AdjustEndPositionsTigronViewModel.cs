/*
 * Converts between raw increment counts and unit-based stroke values for a multi-turn actuator,
 * choosing a fixed ratio by the actuator size and the max-turns setting. The device reports both
 * settings as parameters, and the handlers registered in AddProductSpecificDataObjects parse them
 * into the ActuatorSize and MaxTurns properties. Each property setter pushes its value into a
 * behavior subject. The constructor combines those subjects, first to set RecalcTrigger and then,
 * together with the maximum stroke in increments, to keep MaxUnitBasedStrokeValue current. Both
 * conversions need both settings to be known.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.DriveCommand;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Position;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.TakeControl;
using System;
using ReactiveUI;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Disposables.Fluent;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
	public class AdjustEndPositionsTigronViewModel : AdjustEndPositionsViewModel
	{
		/// <summary>
		/// Each ratio is increments per unit-based step: conversions divide increments by it and
		/// multiply unit-based values by it, with one pair of ratios for each group of actuator
		/// sizes.
		/// </summary>
		private const float RatioStroke500Sax07 = 118.10842f;
		private const float RatioStroke500Sax10 = 116.81996f;
		private const float RatioStroke500Sax14 = 120.04084f;
		private const float RatioStroke500Sax16 = 120.47059f;
		private const float RatioStroke5000Sax07 = 12.737184f;
		private const float RatioStroke5000Sax10 = 12.598231f;
		private const float RatioStroke5000Sax14 = 12.945416f;
		private const float RatioStroke5000Sax16 = 12.991922f;

		protected override double? ConvertIncrementsToUnitBase(long? increments)
		{
			float num;
			// Any missing input yields null rather than throwing, so callers can run this before
			// the device has reported its settings.
			if ((ActuatorSize == null) || (MaxTurns == null) || (increments == null))
			{
				return null;
			}
			// Sizes are grouped: TrM30 and TrM60 share the Sax07 ratios, and TrM250 and TrM500
			// share the Sax14 ratios.
			switch ((TigronActuatorSize)ActuatorSize)
			{
				case TigronActuatorSize.TrM30:
				case TigronActuatorSize.TrM60:
					// Every MaxTurns value other than TigronMaxTurns500 takes the 5000 ratio; for
					// example, 1000 increments on TrM30 with 5000 turns give 1000 / 12.737184 ≈
					// 78.51.
					num = (MaxTurns == TigronMaxTurns.TigronMaxTurns500)
						? ((float)increments / RatioStroke500Sax07)
						: ((float)increments / RatioStroke5000Sax07);

					break;

				case TigronActuatorSize.TrM120:
					num = (MaxTurns == TigronMaxTurns.TigronMaxTurns500)
						? ((float)increments / RatioStroke500Sax10)
						: ((float)increments / RatioStroke5000Sax10);

					break;

				case TigronActuatorSize.TrM250:
				case TigronActuatorSize.TrM500:
					num = (MaxTurns == TigronMaxTurns.TigronMaxTurns500)
						? ((float)increments / RatioStroke500Sax14)
						: ((float)increments / RatioStroke5000Sax14);

					break;

				case TigronActuatorSize.TrM1000:
					num = (MaxTurns == TigronMaxTurns.TigronMaxTurns500)
						? ((float)increments / RatioStroke500Sax16)
						: ((float)increments / RatioStroke5000Sax16);

					break;

				// Sizes not listed here throw instead of falling back to a ratio.
				default:
					throw new ArgumentOutOfRangeException();
			}

			return num;
		}

		/// <summary>
		/// Checks run in order: a null value gives null, a negative value throws, a null maxStroke
		/// gives null, and only after that do missing settings throw.
		/// </summary>
		protected override long? ConvertUnitBaseToIncrements(double? turns, uint? maxStroke)
		{
			if (turns == null)
			{
				return null;
			}

			if (turns < 0)
			{
				throw new InvalidOperationException("Only positive values allowed");
			}

			if (maxStroke == null)
			{
				return null;
			}

			if (ActuatorSize == null)
			{
				throw new InvalidOperationException("ActuatorSize is null");
			}

			if (MaxTurns == null)
			{
				throw new InvalidOperationException("MaxTurns is null");
			}

			uint num;
			// The cast to uint truncates, so TrM1000 with 5000 turns and a value of 10 gives 10 ×
			// 12.991922 = 129.92, which becomes 129 and then 130 after the increment below; zero
			// stays zero.
			var value = Convert.ToSingle(turns.Value);
			switch ((TigronActuatorSize) ActuatorSize)
			{
				case TigronActuatorSize.TrM30:
				case TigronActuatorSize.TrM60:
					num = (MaxTurns == TigronMaxTurns.TigronMaxTurns500)
						? (uint)(value * RatioStroke500Sax07)
						: (uint)(value * RatioStroke5000Sax07);

					break;

				case TigronActuatorSize.TrM120:
					num = (MaxTurns == TigronMaxTurns.TigronMaxTurns500)
						? (uint)(value * RatioStroke500Sax10)
						: (uint)(value * RatioStroke5000Sax10);

					break;

				case TigronActuatorSize.TrM250:
				case TigronActuatorSize.TrM500:
					num = (MaxTurns == TigronMaxTurns.TigronMaxTurns500)
						? (uint)(value * RatioStroke500Sax14)
						: (uint)(value * RatioStroke5000Sax14);

					break;

				case TigronActuatorSize.TrM1000:
					num = (MaxTurns == TigronMaxTurns.TigronMaxTurns500)
						? (uint)(value * RatioStroke500Sax16)
						: (uint)(value * RatioStroke5000Sax16);

					break;

				default:
					throw new ArgumentOutOfRangeException();
			}

			// add a little more, because usually we will have a gap of one because of rounding down
			if (num > 0)
			{
				num++;
			}

            return num;
		}

		#region TigronData
		/// <summary>
		/// The getter reads the subject's current value, and the setter publishes through OnNext
		/// before raising PropertyChanged, so the observables below see each change.
		/// </summary>
		public TigronMaxTurns? MaxTurns
		{
			get { return _maxTurnsSubject.GetSubject(nameof(MaxTurns)).Value; }
			set { _maxTurnsSubject.GetSubject(nameof(MaxTurns)).OnNext(value); this.RaisePropertyChanged();
			}
		}
		public TigronActuatorSize? ActuatorSize
		{
			get { return _actuatorSizeSubject.GetSubject(nameof(ActuatorSize)).Value; }
			set { _actuatorSizeSubject.GetSubject(nameof(ActuatorSize)).OnNext(value); this.RaisePropertyChanged(); }
		}

		private string PrmTigronActuatorSize => DataObjectHelper.GetIdentifier(Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_5614_TigronActuatorSize);
		private string PrmTigronMaxTurns => DataObjectHelper.GetIdentifier(Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_5615_TigronMaxTurns);
		#endregion

		private readonly Client.Modules.Utils.Common.Logic.Rx.BehaviorSubjectEx<TigronActuatorSize?> _actuatorSizeSubject = new Client.Modules.Utils.Common.Logic.Rx.BehaviorSubjectEx<TigronActuatorSize?>();
		private readonly Client.Modules.Utils.Common.Logic.Rx.BehaviorSubjectEx<TigronMaxTurns?> _maxTurnsSubject = new Client.Modules.Utils.Common.Logic.Rx.BehaviorSubjectEx<TigronMaxTurns?>();

		public IObservable<TigronActuatorSize?> ActuatorSizeObs => _actuatorSizeSubject.GetSubject(nameof(ActuatorSizeObs));
		public IObservable<TigronMaxTurns?> MaxTurnsObs => _maxTurnsSubject.GetSubject(nameof(MaxTurnsObs));

		/// <summary>
		/// Dictionary.Add throws if either parameter identifier is already registered.
		/// </summary>
		protected override void AddProductSpecificDataObjects(Dictionary<string, Action<string>> dataObjectsWithAction)
		{
			dataObjectsWithAction.Add(PrmTigronActuatorSize, UpdateTigronActuatorSize);
			dataObjectsWithAction.Add(PrmTigronMaxTurns, UpdateTigronMaxTurns);
		}

		/// <summary>
		/// A parsed value flows through the MaxTurns setter into the subject, which drives the
		/// combined subscriptions in the constructor.
		/// </summary>
		private void UpdateTigronMaxTurns(string responseValue)
		{
			MaxTurns = DataObjectRawValueParser<TigronMaxTurns?>.ConvertIntStringToEnum(responseValue);
		}

		private void UpdateTigronActuatorSize(string responseValue)
		{
			ActuatorSize = DataObjectRawValueParser<TigronActuatorSize?>.ConvertIntStringToEnum(responseValue);
		}

		public AdjustEndPositionsTigronViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, PositionViewModel positionViewModel, DriveCommandViewModel driveCommandViewModel, TakeControlViewModel takeControlViewModel) : base(physicalDeviceViewModel, positionViewModel, driveCommandViewModel, takeControlViewModel)
		{
			ActuatorType = ActuatorType.MultiTurn;
			// CombineLatest emits only after both sources have produced a value, and then emits
			// again on every later change, setting RecalcTrigger each time.
			ActuatorSizeObs.CombineLatest(MaxTurnsObs, (_, __) =>
				{
					RecalcTrigger = true;
					return true;
				})
				.Subscribe()
				.DisposeWith(CompositeDisposable);

			// Recomputes the maximum unit-based stroke whenever size, max turns or the maximum
			// stroke in increments changes; a null result, such as while settings are unknown,
			// becomes 0.
			ActuatorSizeObs.CombineLatest(MaxTurnsObs, PositionViewModel.PositionCalculator.Inputs.MaxStrokeIncrementsObs, (_, __, maxIncrementsStroke) =>
				{
					MaxUnitBasedStrokeValue = ConvertIncrementsToUnitBase(maxIncrementsStroke) ?? 0;
					return true;
				})
				.Subscribe()
				.DisposeWith(CompositeDisposable);
		}
	}
}
