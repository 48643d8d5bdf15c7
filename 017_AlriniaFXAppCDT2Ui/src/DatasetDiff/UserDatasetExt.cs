/*
 * Wraps a loaded dataset file together with its device info service, with FileName and Saved
 * raising change notifications. The window recognises dataset columns by a column Tag of this type
 * and copies its RenlanixDeviceInfoService into each selected value.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
	public class UserDatasetExt : ViewModelBase
	{
		private string _fileName;
		private bool _saved;

		public FileDatasetRenlanix UserDataset { get; set; }
		public RenlanixDeviceInfoService RenlanixDeviceInfoService { get; set; }

		public string FileName
		{
			get
			{
				return _fileName;
			}
			set
			{
				Set(() => FileName, ref _fileName, value);
			}
		}

		public bool Saved
		{
			get
			{
				return _saved;
			}
			set
			{
				Set(() => Saved, ref _saved, value);
			}
		}
	}
}
