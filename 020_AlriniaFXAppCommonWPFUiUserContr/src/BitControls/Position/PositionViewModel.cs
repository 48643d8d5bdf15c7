/*
 * Slider over a 16-bit value shown in percent with one decimal: raw 500 displays as 50.0 %, with
 * bounds of 0 to 100.
 */
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Slider;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Position
{
	public class PositionViewModel : SliderViewModel
	{
		public PositionViewModel() : base(16)
		{
			DecimalMinimum = 0M;
			DecimalMaximum = 100M;
			Digits = 1;
			CancelButtonText = "Abbrechen";
			OkButtonText = "OK";
		    Unit = "%";
		}
	}
}
