/*
 * Shows a numeric chart point's double YValue with invariant culture, so 1.5 prints as "1.5"
 * whatever the user's locale.
 */
using System.Globalization;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
	public class NumericPointMetaData : DataPointMetadata
	{
		public NumericPointMetaData(DataSeriesMetaData dataSeries, AlternativeTextType alternativeTextType)
			: base(dataSeries, alternativeTextType)
		{
		}

		public double YValue { get; set; }

		protected override string GenerateFormattedValue()
		{
			return YValue.ToString(CultureInfo.InvariantCulture);
		}
	}
}
