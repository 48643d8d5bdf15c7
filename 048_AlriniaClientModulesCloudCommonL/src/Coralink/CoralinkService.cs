using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using Alrinia.Common.Cloud.Provider;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Interfaces;
using Alrinia.Common.Cloud.Provider.Models;
using Alrinia.Common.Cloud.Provider.Results;

namespace Alrinia.Client.Modules.Cloud.Common.Logic.Coralink
{
    /// <summary>
    /// The cloud operations of the signed-in user: uploading snapshots, reading and writing device
    /// groups, deleting the account's devices and creating service cases. Every request carries the
    /// user's current access token (fetched per request through the cloud user).
    /// </summary>
    public class CoralinkService
    {
        private readonly ICloudProviderDevice _deviceProvider;
        private readonly ICloudProviderServiceCase _serviceCaseProvider;

        /// <param name="cloudUser">The user whose token authorises the requests.</param>
        /// <param name="useTestUrl">Send the requests to the test system of the cloud instead of the
        /// official one.</param>
        public CoralinkService(CloudUser cloudUser, bool useTestUrl = false)
        {
            CloudUser = cloudUser;
            _deviceProvider = CloudProviderFactory.CreateDeviceProvider(cloudUser.GetAccessTokenAsync, useTestUrl: useTestUrl);
            _serviceCaseProvider = CloudProviderFactory.CreateServiceCaseProvider(cloudUser.GetAccessTokenAsync, useTestUrl: useTestUrl);
        }

        public CloudUser CloudUser { get; }

        /// <summary>
        /// Uploads the snapshot files one after the other, in the given order, into the group with
        /// the given id (none: the server's default). After each file the handler gets that file's
        /// result, so a caller can show progress; a failed file does not stop the others.
        /// </summary>
        public async Task<List<CloudResultUploadSnapshot>> UploadSnapshotsAsync(IEnumerable<string> filePaths,
            EventHandler<CloudResultUploadSnapshot> snapshotUploaded, string groupId = null)
        {
            var results = new List<CloudResultUploadSnapshot>();
            foreach (string filePath in filePaths)
            {
                CloudResultUploadSnapshot result = await _deviceProvider.UploadSnapshotAsync(filePath, groupId);
                results.Add(result);
                snapshotUploaded?.Invoke(this, result);
            }

            return results;
        }

        public Task<CloudResultGetDeviceGroup> GetDeviceGroupAsync(string groupId, CancellationToken ct = default)
        {
            return _deviceProvider.GetDeviceGroupAsync(groupId, ct);
        }

        /// <summary>
        /// All device groups of the user, or those with the given name.
        /// </summary>
        public Task<CloudResultGetDeviceGroups> GetDeviceGroupsAsync(string groupName, CancellationToken ct = default)
        {
            return _deviceProvider.GetDeviceGroupsAsync(groupName, ct);
        }

        /// <summary>
        /// Creates the group (or updates it when it has an id); the result holds the group's id.
        /// </summary>
        public Task<CloudResultAdd> AddOrUpdateDeviceGroupAsync(CloudGroup group, CancellationToken ct = default)
        {
            return _deviceProvider.AddOrUpdateDeviceGroupAsync(group, ct);
        }

        /// <summary>
        /// Deletes every device of the user's cloud account, with its snapshots. Progress and
        /// problems are reported through the handler: an error when the device list cannot be read,
        /// a warning for each device that could not be deleted and an info with the number deleted.
        /// The result is the list call's result when that failed, else OK when all devices went and
        /// the first failed deletion's result otherwise.
        /// </summary>
        public async Task<CloudResult> DeleteDevicesAsync(EventHandler<Tuple<MessageType, string>> messageReceived, CancellationToken ct = default)
        {
            CloudResultGetDevices devicesResult = await _deviceProvider.GetDevicesAsync();
            if (devicesResult.HasError)
            {
                messageReceived?.Invoke(this, Tuple.Create(MessageType.Error,
                    "The devices could not be read from the cloud: " + devicesResult.Result.GetText()));
                return devicesResult;
            }

            CloudResult firstError = null;
            int deleted = 0;
            foreach (CloudDevice device in devicesResult.Devices)
            {
                CloudResult result = await _deviceProvider.DeleteDeviceAsync(device.Id, ct);
                if (result.HasError)
                {
                    firstError ??= result;
                    messageReceived?.Invoke(this, Tuple.Create(MessageType.Warning,
                        "The device " + (device.SerialNumber ?? device.Id) + " could not be deleted: " + result.Result.GetText()));
                }
                else
                {
                    deleted++;
                }
            }

            messageReceived?.Invoke(this, Tuple.Create(MessageType.Info, deleted + " device(s) deleted from the cloud."));
            return firstError ?? new CloudResult(ECloudResult.OK);
        }

        /// <summary>
        /// Creates the service case, then uploads the attachments to it, filed under the cloud
        /// device of the case's first serial number. When the case cannot be created nothing is
        /// uploaded and the result carries the server's answer (invalid serial numbers, errors).
        /// Attachments that cannot be uploaded (missing file, no such device in the cloud, upload
        /// refused) do not fail the case: they are listed in ErrorFiles.
        /// </summary>
        public async Task<CloudResultCreateServiceCase> CreateServiceCaseAsync(ServiceCaseParam serviceCase, List<FileInfo> attachments, CancellationToken ct = default)
        {
            CloudResultAddServiceCase addResult = await _serviceCaseProvider.PostAddServiceCaseAsync(serviceCase, ct);
            var result = new CloudResultCreateServiceCase(addResult);
            if (addResult.HasError || attachments == null || attachments.Count == 0)
            {
                return result;
            }

            result.ErrorFiles = new List<FileInfo>();
            string deviceId = null;
            string serialNumber = serviceCase.SerialNumbers?.FirstOrDefault();
            if (!string.IsNullOrEmpty(serialNumber))
            {
                CloudResultGetDevices devices = await _deviceProvider.GetDevicesAsync(serialNumber);
                deviceId = devices.IsOK ? devices.Devices.FirstOrDefault()?.Id : null;
            }

            foreach (FileInfo attachment in attachments)
            {
                if (deviceId == null || !attachment.Exists)
                {
                    result.ErrorFiles.Add(attachment);
                    continue;
                }

                using (FileStream stream = attachment.OpenRead())
                {
                    CloudResult upload = await _serviceCaseProvider.PostUploadFileAsync(deviceId, addResult.Id, attachment.Name, stream, ct);
                    if (upload.HasError)
                    {
                        result.ErrorFiles.Add(attachment);
                    }
                }
            }

            return result;
        }
    }
}
