/*
 * Wraps one actuator and exposes the steps of a firmware update (copy download, reset, disconnect,
 * directory create, delete and list, data object reads and file upload) as calls that return
 * result objects instead of throwing. Each operation method catches exceptions and turns them into
 * a failed result carrying a message, and the two data object reads return the caller's default
 * value on any failure. Directory and file work goes through the actuator's FileManager, which is
 * checked for null on each call, while data object reads go through its data definition service.
 * FirmwareDirectoryInfoResult adds the listed directory to a CommonResult.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using System;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using System.Threading;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem;
using Alrinia.Client.Modules.Utils.Common.Logic.Results;
using DynamicData;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    public partial class FirmwareDeviceService : IFirmwareDeviceService
    {
        /// <summary>
        /// The only state, set once in the constructor, which rejects null, so members dereference
        /// it without further checks.
        /// </summary>
        private readonly AlriniaActuatorBase _actuator;
        /// <summary>
        /// A missing serial number is reported as an empty string, so callers never receive null.
        /// </summary>
        public string SerialNumber => _actuator.SerialNumber ?? string.Empty;
        public bool IsConnected => _actuator.Connected;
        public Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix.DeviceIdentType DeviceIdentType =>
            _actuator.ActuatorInfo.DeviceIdentType;
        public string DataDefinitionVersion => _actuator.ActuatorInfo.DataDefinitionVersion;

        public FirmwareDeviceService(AlriniaActuatorBase actuator)
        {
            _actuator = actuator ?? throw new ArgumentNullException(nameof(actuator));
        }

        /// <summary>
        /// A null response and a response with HasError both give a failed result; only the message
        /// tells them apart.
        /// </summary>
        public async Task<CommonResult> WriteCopyDownloadAsync()
        {
            try
            {
                var response = await _actuator.CommunicationManager.CopyDownloadAsync(new RequestCopyDownload());
                // Checked before HasError so that a missing response gives a failure message
                // instead of a NullReferenceException.
                if (response == null) return new CommonResult(false, "Response is null.");
                if (response.HasError) return new CommonResult(false, response.ErrorMessage);
                return new CommonResult(true, "");
            }
            catch (Exception e)
            {
                return new CommonResult(false, $"CopyDownload failed: {e.Message}");
            }
        }

        /// <summary>
        /// Same pattern as WriteCopyDownloadAsync, applied to the reset request.
        /// </summary>
        public async Task<CommonResult> WriteResetAsync()
        {
            try
            {
                var response = await _actuator.CommunicationManager.ResetActuatorAsync(new RequestResetActuator());
                if (response == null) return new CommonResult(false, "Response is null.");
                if (response.HasError) return new CommonResult(false, response.ErrorMessage);
                return new CommonResult(true, "");
            }
            catch (Exception e)
            {
                return new CommonResult(false, $"Reset failed: {e.Message}");
            }
        }

        public async Task<CommonResult> DisconnectDeviceAsync()
        {
            try
            {
                // No response is inspected; success means only that the awaited disconnect
                // returned without throwing.
                await _actuator.DisconnectAsync();
                return new CommonResult(true, "");
            }
            catch (Exception e)
            {
                return new CommonResult(false, $"Disconnect failed: {e.Message}");
            }
        }

        public async Task<CommonResult> WriteCreateDirectoryAsync(string folder)
        {
            try
            {
                // The FileManager can be absent, so each file operation reports a failure here
                // rather than dereferencing null.
                if (_actuator.FileManager == null)
                    return new CommonResult(false, "FileManager is not available on the actuator.");
                // The awaited IsCompleted value decides the outcome; false gives a failure that
                // names the folder.
                if (await _actuator.FileManager.CreateDirectory(folder).IsCompleted)
                    return new CommonResult(true, "");
                return new CommonResult(false, $"CreateDirectory '{folder}' failed.");
            }
            catch (Exception e)
            {
                return new CommonResult(false, $"CreateDirectory failed: {e.Message}");
            }
        }

        public async Task<CommonResult> WriteDeleteDirectoryAsync(string downloadFolderName)
        {
            try
            {
                if (_actuator.FileManager == null)
                    return new CommonResult(false, "FileManager is not available on the actuator.");
                // As in WriteCreateDirectoryAsync, the awaited IsCompleted value decides success.
                if (await _actuator.FileManager.DeleteDirectory(downloadFolderName).IsCompleted)
                    return new CommonResult(true, "");
                return new CommonResult(false, $"DeleteDirectory '{downloadFolderName}' failed.");
            }
            catch (Exception e)
            {
                return new CommonResult(false, $"DeleteDirectory failed: {e.Message}");
            }
        }

        public async Task<FirmwareDirectoryInfoResult> ReadDirectoryInfoAsync(string path)
        {
            try
            {
                if (_actuator.FileManager == null)
                    return new FirmwareDirectoryInfoResult(null, false, "FileManager is not available on the actuator.");
                var response = await _actuator.FileManager.ListDirectory(path);
                // A null response and a response with null Items both produce the same failure
                // with a null DirectoryInfo.
                if (response?.Items == null)
                    return new FirmwareDirectoryInfoResult(null, false, "Directory listing returned null.");

                var directoryInfo = new DirectoryInfo();
                // Each listed item becomes one DirectoryObjectInfo whose type is chosen by
                // IsDirectory, otherwise File; an empty Items list still yields a successful
                // result with no objects.
                directoryInfo.DirectoryObjects.AddRange(response.Items.Select(x => new DirectoryObjectInfo
                {
                    Size = x.Size,
                    Name = x.Name,
                    Type = x.IsDirectory ? DirectoryObjectInfoType.Directory : DirectoryObjectInfoType.File,
                    Modified = x.LastModified,
                    Atrributes = x.Attributes
                }));

                return new FirmwareDirectoryInfoResult(directoryInfo, true, "");
            }
            catch (Exception e)
            {
                return new FirmwareDirectoryInfoResult(null, false, $"ReadDirectoryInfo failed: {e.Message}");
            }
        }

        /// <summary>
        /// Looks the object up by id and type, reads it from the device, then converts its value;
        /// every failure path returns defaultValue with a false success flag.
        /// </summary>
        public async Task<FirmwareReadIntResult> ReadIntDataObjectValueAsync(
            int id, DataObjectType parameter, int defaultValue)
        {
            try
            {
                DataObject dataObject =
                    _actuator.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.Get(id, parameter);
                if (dataObject == null)
                    return new FirmwareReadIntResult(defaultValue, false,
                        $"DataObject with id {id} not found.");
                bool read = await dataObject.ReadValueAsync();
                if (!read)
                    return new FirmwareReadIntResult(defaultValue, false,
                        $"Read DataObject {id} failed.");
                decimal? value = dataObject.ValueAbstract?.GetValueAsDecimal();
                // The decimal-to-int cast truncates toward zero, so 12.9 becomes 12; a value
                // outside the int range throws OverflowException, which the catch turns into
                // defaultValue.
                return value.HasValue
                    ? new FirmwareReadIntResult((int)value.Value, true, "")
                    : new FirmwareReadIntResult(defaultValue, false,
                        $"Could not parse value of DataObject {id}.");
            }
            catch (Exception e)
            {
                return new FirmwareReadIntResult(defaultValue, false,
                    $"ReadIntDataObjectValue failed: {e.Message}");
            }
        }

        /// <summary>
        /// String counterpart of ReadIntDataObjectValueAsync; it returns DisplayValue, and a null
        /// DisplayValue counts as a failure.
        /// </summary>
        public async Task<FirmwareReadStringResult> ReadStringDataObjectValueAsync(
            int id, DataObjectType parameter, string defaultValue)
        {
            try
            {
                DataObject dataObject =
                    _actuator.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.Get(id, parameter);
                if (dataObject == null)
                    return new FirmwareReadStringResult(defaultValue, false,
                        $"DataObject with id {id} not found.");
                bool read = await dataObject.ReadValueAsync();
                if (!read)
                    return new FirmwareReadStringResult(defaultValue, false,
                        $"Read DataObject {id} failed.");
                string value = dataObject.ValueAbstract?.DisplayValue;
                return value != null
                    ? new FirmwareReadStringResult(value, true, "")
                    : new FirmwareReadStringResult(defaultValue, false,
                        $"DisplayValue of DataObject {id} is null.");
            }
            catch (Exception e)
            {
                return new FirmwareReadStringResult(defaultValue, false,
                    $"ReadStringDataObjectValue failed: {e.Message}");
            }
        }

        /// <summary>
        /// Uses the string-keyed DataObjectRepository rather than the Renlanix repository used by
        /// the reads; any exception during lookup is reported as false.
        /// </summary>
        public bool DataObjectExists(string id)
        {
            try
            {
                return _actuator.DataDefinitionServiceRenlanix.DataObjectRepository.Get(id) != null;
            }
            catch
            {
                return false;
            }
        }

        public async Task<CommonResult> WriteFileAsync(
            byte[] data, string deviceFilePath, FirmwareProgressHandler progressInPercent,
            CancellationToken cancelToken)
        {
            try
            {
                if (_actuator.FileManager == null)
                    return new FirmwareDirectoryInfoResult(null, false,
                        "FileManager is not available on the actuator.");

                // The file managers send a local file, so the data goes through a temporary file
                // that is removed once the upload has ended.
                var localFilePath = System.IO.Path.GetTempFileName();
                // The whole byte array is written to the temporary file before the upload starts.
                System.IO.File.WriteAllBytes(localFilePath, data);
                // Finally deletes the temporary file when the upload completes, fails, or its
                // subscription is disposed.
                var observable = _actuator.FileManager.WriteFile(localFilePath, deviceFilePath)
                    .Finally(() => System.IO.File.Delete(localFilePath));
                // Bridges the observable upload to an awaitable task: completion sets true, an
                // error sets the exception.
                var tcs = new TaskCompletionSource<bool>();
                // TrySetCanceled makes the await throw a TaskCanceledException, which the
                // OperationCanceledException handler catches; leaving the using block drops this
                // registration.
                using (cancelToken.Register(() => tcs.TrySetCanceled()))
                {
                    IDisposable subscription = null;
                    // Progress is scaled by 100 and truncated before reporting, so 0.375 becomes
                    // 37.
                    subscription = observable.Subscribe(
                        context => progressInPercent?.SetProgress((int)(context.Progress * 100)),
                        ex => tcs.TrySetException(ex),
                        () => tcs.TrySetResult(true));
                    // On cancellation the subscription is disposed as well, stopping the upload
                    // and triggering the temporary file deletion.
                    cancelToken.Register(() => subscription.Dispose());

                    bool success = await tcs.Task;
                    // Releases the subscription once the task has finished; disposing an already
                    // completed subscription has no further effect.
                    subscription.Dispose();
                    return success
                        ? new CommonResult(true, "")
                        : new CommonResult(false, "WriteFile did not complete successfully.");
                }
            }
            catch (OperationCanceledException)
            {
                // Reached when cancellation cancels the task completion source and the await
                // throws.
                return new CommonResult(false, "WriteFile was cancelled.");
            }
            catch (Exception e)
            {
                return new CommonResult(false, $"WriteFile failed: {e.Message}");
            }
        }
    }

    public partial class FirmwareDirectoryInfoResult : CommonResult
    {
        /// <summary>
        /// Null whenever the listing failed; set only on the successful path of
        /// ReadDirectoryInfoAsync.
        /// </summary>
        public DirectoryInfo DirectoryInfo { get; }

        public FirmwareDirectoryInfoResult(DirectoryInfo directoryInfo, bool isSuccess, string errorMessage = "")
            : base(isSuccess, errorMessage)
        {
            DirectoryInfo = directoryInfo;
        }
    }
}
