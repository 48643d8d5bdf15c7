/*
 * Pairs a cell's compared Value with the RawValue copied on selection.
 */
namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
	public class DataObjectValuePair
	{
		public string RawValue { get; set; }
		
		public string Value { get; set; }
	}
}
