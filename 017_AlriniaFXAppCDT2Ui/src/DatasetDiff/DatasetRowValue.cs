/*
 * Carries one selected cell: its data object id, the cell's raw value and the dataset's device
 * info service, while the window leaves Status unset.
 */
using Alrinia.FX.App.CDT2.Ui.Device.Services;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
	public class DatasetRowValue
	{
		public string DataObjectId { get; set; }
		public string Value { get; set; }

		public int? Status { get; set; }
		
		public RenlanixDeviceInfoService RenlanixDeviceInfoService { get; set; }
	}
}
