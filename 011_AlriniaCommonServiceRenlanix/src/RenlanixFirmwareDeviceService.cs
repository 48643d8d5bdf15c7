/*
 * Adapts a RenlanixService to the IFirmwareDeviceService interface used for firmware operations.
 * The serial number, ident type and data definition version are copied once at construction.
 * IsConnected follows the service's ConnectionChanged event until disposal removes the
 * subscription. Each async operation awaits the matching service call and turns its Error flag and
 * message into a success-based result. WriteFileAsync forwards progress events only while its own
 * write is running.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Results;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Common.Service.Renlanix
{
	public class RenlanixFirmwareDeviceService : DisposableReactiveObject, IFirmwareDeviceService
	{
		private readonly RenlanixService _renlanixService;

		public string SerialNumber { get; }

		/// <summary>
		/// The Fody Reactive weaver raises property-change notifications for this property, so
		/// observers see each connection update made in OnConnectionChanged.
		/// </summary>
		[ReactiveUI.Fody.Helpers.Reactive]
		public bool IsConnected { get; private set; }

		public DeviceIdentType DeviceIdentType { get; }

		public string DataDefinitionVersion { get; }

		public RenlanixFirmwareDeviceService(RenlanixService renlanixService)
		{
			this._renlanixService = renlanixService;
			// These identity values are a snapshot. A later change to CurrentDeviceValues on the
			// service does not reach them.
			this.SerialNumber = this._renlanixService.CurrentDeviceValues.SerialNumber;
			this.DeviceIdentType = this._renlanixService.DeviceIdentType;
			this.DataDefinitionVersion = this._renlanixService.CurrentDeviceValues.DataDefinitionVersion;
			// The current state is copied before subscribing, so IsConnected is correct even if no
			// ConnectionChanged event ever fires.
			this.IsConnected = this._renlanixService.IsConnected;
			// This subscription holds this object from the service until DisposeImpl removes it.
			// Without disposal, connection changes would keep updating an abandoned instance.
			this._renlanixService.ConnectionChanged += this.OnConnectionChanged;
		}

		public async Task<CommonResult> WriteCopyDownloadAsync()
		{
			AppResponse appResponse = await this._renlanixService.WriteCopyDownloadAsync();
			// The result's success flag is the inverse of the response's Error flag, and the error
			// message is passed through unchanged. The methods below follow the same pattern.
			return new CommonResult(!appResponse.Error, appResponse.ErrorMessage);
		}

		public async Task<CommonResult> WriteResetAsync()
		{
			AppResponse appResponse = await this._renlanixService.WriteResetAsync();
			return new CommonResult(!appResponse.Error, appResponse.ErrorMessage);
		}

		public async Task<CommonResult> DisconnectDeviceAsync()
		{
			AppResponseDisconnected appResponse = await this._renlanixService.DisconnectDeviceAsync();
			return new CommonResult(!appResponse.Error, appResponse.ErrorMessage);
		}

		public async Task<CommonResult> WriteCreateDirectoryAsync(string folder)
		{
			AppResponseCreateDirectory appResponse = await this._renlanixService.WriteCreateDirectoryAsync(folder);
			return new CommonResult(!appResponse.Error, appResponse.ErrorMessage);
		}

		public async Task<CommonResult> WriteDeleteDirectoryAsync(string downloadFolderName)
		{
			AppResponseDeleteDirectory appResponse = await this._renlanixService.WriteDeleteDirectoryAsync(downloadFolderName);
			return new CommonResult(!appResponse.Error, appResponse.ErrorMessage);
		}

		public async Task<FirmwareDirectoryInfoResult> ReadDirectoryInfoAsync(string path)
		{
			AppResponseGetFolderListining appResponse = await this._renlanixService.ReadDirectoryInfoAsync(path, false);
			if (appResponse.Error)
				return new FirmwareDirectoryInfoResult(null, false, appResponse.ErrorMessage);
			return new FirmwareDirectoryInfoResult(appResponse.DirectoryInfo, true, "");
		}

		public async Task<FirmwareReadIntResult> ReadIntDataObjectValueAsync(int id, DataObjectType parameter, int defaultValue)
		{
			(ReadResponseResult, int) valueTuple = await this._renlanixService.ReadDataObjectAndCheckAsync(id, parameter, defaultValue, CancellationToken.None);
			// Both branches return Item2 and an empty message. The only difference is the success
			// flag, so callers cannot tell a failure from a read value by the value alone.
			return valueTuple.Item1.AllOK ? new FirmwareReadIntResult(valueTuple.Item2, true, "") : new FirmwareReadIntResult(valueTuple.Item2, false, "");
		}

		public async Task<FirmwareReadStringResult> ReadStringDataObjectValueAsync(int id, DataObjectType parameter, string defaultValue)
		{
			(ReadResponseResult, string) valueTuple = await this._renlanixService.ReadDataObjectAndCheckAsync(id, parameter, defaultValue, CancellationToken.None);
			return valueTuple.Item1.AllOK ? new FirmwareReadStringResult(valueTuple.Item2, true, "") : new FirmwareReadStringResult(valueTuple.Item2, false, "");
		}

		public bool DataObjectExists(string id)
		{
			return this._renlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.Exists(id);
		}

		public async Task<CommonResult> WriteFileAsync(byte[] data, string deviceFilePath, FirmwareProgressHandler progressHandler, CancellationToken cancelToken)
		{
			System.EventHandler<WriteFileProgressEventArgs> onWriteFileProgress = (sender, e) =>
			{
				// Progress is converted from the event's type to decimal for the handler. The
				// null-conditional calls make a null progressHandler a silent no-op.
				progressHandler?.SetProgress((decimal)e.Progress);
				// A negative rate is skipped. For example, 123.456 is shown as "123.46 kBit/s",
				// and a rate of -1 shows nothing.
				if (e.TransferRateInKBitPerSecond >= 0d)
					progressHandler?.SetTransferRate(e.TransferRateInKBitPerSecond.ToString("0.00") + " kBit/s");
			};
			// The handler is attached before the write starts, so no early progress event is
			// missed.
			this._renlanixService.WriteFileInProgress += onWriteFileProgress;
			try
			{
				AppResponseWriteFile appResponseWriteFile = await this._renlanixService.WriteFileAsync(data, deviceFilePath, cancelToken);
				return appResponseWriteFile.Error ? new CommonResult(false, appResponseWriteFile.ErrorMessage) : new CommonResult(true, "");
			}
			finally
			{
				// Detaching in finally means the handler is removed after success, failure, an
				// exception or cancellation. Otherwise later writes would report into this call's
				// progressHandler.
				this._renlanixService.WriteFileInProgress -= onWriteFileProgress;
			}
		}

		protected override void DisposeImpl()
		{
			this._renlanixService.ConnectionChanged -= this.OnConnectionChanged;
			base.DisposeImpl();
		}

		private void OnConnectionChanged(object sender, ServiceStateEventArgs e)
		{
			// Any state other than Connected sets IsConnected to false, including intermediate
			// states.
			this.IsConnected = e.NewState == ServiceState.Connected;
		}
	}
}
