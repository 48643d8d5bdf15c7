/*
 * Turns a list of recorded data points into a rough size label: up to 100 points the exact count,
 * beyond that the next power of ten, so 250 gives ≤10^3, 1001 gives ≤10^4, and over a million
 * gives >10^6.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Converter
{
	public class PointCountMagnitudeConverter : IValueConverter
	{
		[Localizable(false)]
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var list = value as List<LtrDataPoint>;

			if (list.Count == 0)
			{
				return list.Count.ToString();
			}

			if (list.Count <= 100)
			{
				return list.Count.ToString();
			}

			if (list.Count <= 1000)
			{
				return "≤10^3";
			}

			if (list.Count <= 10000)
			{
				return "≤10^4";
			}

			if (list.Count <= 100000)
			{
				return "≤10^5";
			}

			if (list.Count <= 1000000)
			{
				return "≤10^6";
			}

			return ">10^6";
		}

		/// <summary>
		/// Conversion runs one way only.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
