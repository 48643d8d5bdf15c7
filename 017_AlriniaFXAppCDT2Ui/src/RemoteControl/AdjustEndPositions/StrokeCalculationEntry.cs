/*
 * Data row pairing an actuator type, as text and as Ac2ActuatorType, with its total reduction
 * ratio as a number and as display text.
 */
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
	public class StrokeCalculationEntry
	{
		public string ActuatorTypeText { get; set; }
		public string TotalReductionRatioText { get; set; }
		public double TotalReductionRatio { get; set; }

		public Ac2ActuatorType Ac2ActuatorType { get; set; }
	}
}
