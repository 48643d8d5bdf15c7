/*
 * Turns a Boolean chart point's byte YValue into display text: 0 gives "False", 1 gives "True",
 * and any other byte, such as 2, throws InvalidOperationException.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
	public class BooleanPointMetaData : DataPointMetadata
	{
		public BooleanPointMetaData(DataSeriesMetaData dataSeries, AlternativeTextType alternativeTextType)
			: base(dataSeries, alternativeTextType)
		{
		}

		public byte YValue { get; set; }

		protected override string GenerateFormattedValue()
		{
			switch (YValue)
			{
				case 0:
					return "False";

				case 1:
					return "True";

				default:
					throw new InvalidOperationException("Invalid Boolean Value");
			}
		}
	}
}
