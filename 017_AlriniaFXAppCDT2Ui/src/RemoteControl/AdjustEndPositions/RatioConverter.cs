/*
 * Multi-value converter that returns the absolute product of two bound doubles. It returns 0.0
 * when the count is not two or either value is unset, and it treats non-double inputs as 0. It is
 * one-way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
	public class RatioConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			if (values.Length != 2)
				return 0.0;
			if (values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
				return 0.0;
			var num1 = values[0] as double? ?? 0.0;
			var num2 = values[1] as double? ?? 0.0;
			// Example: -0.25 and 200 give |-50| = 50.
			return Math.Abs(num1 * num2);
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotImplementedException();
	}
}
