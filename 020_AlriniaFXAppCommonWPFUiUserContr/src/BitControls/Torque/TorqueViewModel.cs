/*
 * Maps a 16-bit raw value onto a signed torque percentage from -127 to 127. The raw value is read
 * with one decimal digit as 0.0 to 100.0, and 50.0 maps to zero.
 */
using System;
using Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Slider;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Torque
{
	public class TorqueViewModel : SliderViewModel
	{
		private decimal? _absoluteDecimalValue;

		public TorqueViewModel()
			: base(16)
		{
			Digits = 1;
		    Unit = "%";
		    DecimalMinimum = -127.0M;
		    DecimalMaximum = 127.0M;
		}

		protected override void UpdateDecimalValue()
		{
			if (!Value.HasValue)
			{
				DecimalValue = null;
				AbsoluteDecimalValue = null;
				return;
			}
			// Replaces the base linear scaling. Raw 0 gives -127 and raw 1000 gives 127, and for
			// both AbsoluteDecimalValue is 127.
			DecimalValue = GetTorqueValue(Value.Value);
			AbsoluteDecimalValue = Math.Abs(DecimalValue.Value);
		}

		public decimal? AbsoluteDecimalValue
		{
			get { return _absoluteDecimalValue; }
			set { Set(ref _absoluteDecimalValue, value); }
		}

		/// <summary>
		/// Inverse of GetTorqueValue, so Set stores the raw value: -127..127 goes back to 0.0..100.0
		/// before the base scaling, for example 64 gives 75.2 and raw 752.
		/// </summary>
		protected override ulong GetULongValue(decimal decimalValue)
		{
			return base.GetULongValue(decimalValue / 127.0M * 50.0M + 50.0M);
		}

		private decimal GetTorqueValue(ulong value)
		{
			// Rounds to a whole number, ties away from zero. Raw 500 gives 0. Raw 752 gives 75.2,
			// then 64.008, and so 64.
			return Math.Round(((GetDecimalValue(value) - 50.0M) / 50.0M) * 127.0M, MidpointRounding.AwayFromZero);
		}
	}
}
