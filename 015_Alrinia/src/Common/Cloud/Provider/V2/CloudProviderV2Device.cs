/*
 * Implements the device side of the cloud provider: devices, groups, notes, snapshots, media files
 * and geo positions. Each method awaits GetCloudClientAsync from the base class, makes one API
 * call, and either maps the response through DeviceMapper, GroupMapper or NoteMapper or passes it
 * through unchanged. Failures do not propagate from the cloud calls. Each catch turns the
 * exception into an ECloudResult via GetError, stores it on the result's Exception property, and
 * leaves the payload at its default. The class declares no fields of its own, so the methods can
 * be called in any order, but callers must check the result code before reading a payload.
 */
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Interfaces;
using Alrinia.Common.Cloud.Provider.Models;
using Alrinia.Common.Cloud.Provider.Results;
using Alrinia.Common.Cloud.Provider.V2.Mapper;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Common.Cloud.Provider.V2
{
    /// <summary>
    /// Holds no state of its own; the token factory and base URL are handed to CloudProviderV2, and
    /// all client setup is reached through GetCloudClientAsync.
    /// </summary>
    public class CloudProviderV2Device : CloudProviderV2, ICloudProviderDevice
    {
        public CloudProviderV2Device(Func<Task<string>> getToken, string baseUrl = null)
            : base(getToken, baseUrl)
        {
        }

        /// <summary>
        /// Sends the file at filePath through PostAddsnapshotwithoutdeviceAsync and returns the
        /// device id and serial number from the response. A null, missing or unreadable path throws
        /// from FileInfo or OpenRead inside the try, so the caller gets a GetError code rather than
        /// an exception.
        /// </summary>
        public async Task<CloudResultUploadSnapshot> UploadSnapshotAsync(string filePath, string groupIdToAddTo = null)
        {
            try
            {
                var file = new FileInfo(filePath);
                // The using block spans the awaited upload because the FileParameter reads from
                // this stream while the request is sent, so the stream must stay open until the
                // call returns.
                using (var stream = file.OpenRead())
                {
                    stream.Seek(0, SeekOrigin.Begin);
                    // The file goes up under its bare name, e.g. a path ending in snaps\a.bin is
                    // sent as a.bin, and a null group id is sent as an empty string. Like
                    // AddMediaFileAsync, this passes 30000 to GetCloudClientAsync, where the other
                    // methods use the default.
                    var response = await (await GetCloudClientAsync(30000)).PostAddsnapshotwithoutdeviceAsync(file.Name, groupIdToAddTo ?? string.Empty, string.Empty, false, false, true, new FileParameter(stream, Path.GetFileName(filePath)));
                    var deviceId = string.Empty;
                    // A null or empty DeviceId in the response becomes an empty string, so the
                    // result never holds null there; SerialNumber is passed on as received.
                    if (!string.IsNullOrEmpty(response.DeviceId))
                    {
                        deviceId = response.DeviceId;
                    }

                    return new CloudResultUploadSnapshot(ECloudResult.OK, filePath, deviceId, response.SerialNumber);
                }
            }
            catch (ApiException ex)
            {
                // This catch must come before the general one, because C# rejects a catch for a
                // derived exception placed after a catch of its base type. Only status 406 and 409
                // get their own codes: 409 yields SnapshotAlreadyExists, while for example 500
                // falls to GetError.
                ECloudResult result;
                switch (ex.StatusCode)
                {
                    case 406:
                        result = ECloudResult.FileExtensionNotMatchingContent;
                        break;
                    case 409:
                        result = ECloudResult.SnapshotAlreadyExists;
                        break;
                    default:
                        result = GetError(ex);
                        break;
                }

                // Failure results carry empty strings, not null, for the device id and serial
                // number.
                return new CloudResultUploadSnapshot(result, filePath, string.Empty, string.Empty)
                {
                    Exception = ex
                };
            }
            catch (Exception ex)
            {
                return new CloudResultUploadSnapshot(GetError(ex), filePath, string.Empty, string.Empty)
                {
                    Exception = ex
                };
            }
        }

        /// <summary>
        /// A null serialNumber is forwarded unchanged. Each returned device is mapped through
        /// DeviceMapper into a new list, and on failure the list is null.
        /// </summary>
        public async Task<CloudResultGetDevices> GetDevicesAsync(string serialNumber = null)
        {
            try
            {
                var result = await (await GetCloudClientAsync()).GetGetdevicesAsync(serialNumber);
                return new CloudResultGetDevices(ECloudResult.OK, result.Select(x => DeviceMapper.Map(x)).ToList());
            }
            catch (Exception ex)
            {
                return new CloudResultGetDevices(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultGetDeviceGroup> GetDeviceGroupAsync(string groupId, CancellationToken ct = default)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                // The token is forwarded to the client, so a cancelled call ends in the general
                // catch and comes back as a GetError result, not as a thrown exception.
                var response = await cloudClient.GetGetgroupAsync(groupId, ct);
                return new CloudResultGetDeviceGroup(ECloudResult.OK, GroupMapper.Map(response));
            }
            catch (Exception ex)
            {
                return new CloudResultGetDeviceGroup(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }


        public async Task<CloudResultGetDeviceGroups> GetDeviceGroupsAsync(string groupName = null, CancellationToken ct = default)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                // A null groupName is sent as an empty string; each group in the response is
                // mapped through GroupMapper.
                var response = await cloudClient.GetGetgroupsAsync(groupName ?? string.Empty, ct);
                return new CloudResultGetDeviceGroups(ECloudResult.OK, response.Select(x => GroupMapper.Map(x)).ToList());
            }
            catch (Exception ex)
            {
                return new CloudResultGetDeviceGroups(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResult> DeleteGroupAsync(string groupId, bool deleteDevices, CancellationToken ct = default)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                // The second argument is fixed at true, and only deleteDevices, in third position,
                // comes from the caller.
                await cloudClient.DeleteDeletegroupAsync(groupId, true, deleteDevices, ct);
                return new CloudResult(ECloudResult.OK);
            }
            catch (Exception ex)
            {
                return new CloudResult(GetError(ex))
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultAdd> AddOrUpdateDeviceGroupAsync(CloudGroup group, CancellationToken ct = default)
        {
            try
            {
                // The CloudGroup is converted with GroupMapper.MapToGroupParam before sending, the
                // fixed true goes with each call, and the raw response becomes the result payload
                // without mapping.
                var response = await (await GetCloudClientAsync()).PostAddorupdategroupsAsync(GroupMapper.MapToGroupParam(group), true, ct);
                return new CloudResultAdd(ECloudResult.OK, response);
            }
            catch (Exception ex)
            {
                return new CloudResultAdd(GetError(ex), default)
                {
                    Exception
                    = ex
                };
            }
        }

        /// <summary>
        /// Existence is judged only by whether the HEAD call throws: success gives OK, and any
        /// failure, including a not-found status, goes through GetError. This differs from
        /// CheckIntervalExistsAsync, which turns 404 into a false value. There is no cancellation
        /// token, so null is passed.
        /// </summary>
        public async Task<CloudResult> DeviceExists(string serialNumber)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                await cloudClient.HeadExistsdeviceAsync(serialNumber, null);
                return new CloudResult(ECloudResult.OK);
            }
            catch (Exception ex)
            {
                return new CloudResult(GetError(ex))
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultGetDevice> GetDeviceAsync(string deviceId, CancellationToken ct = default)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                var response = await cloudClient.GetGetdevicedetailsAsync(deviceId, ct);
                return new CloudResultGetDevice(ECloudResult.OK, DeviceMapper.Map(response));
            }
            catch (Exception ex)
            {
                return new CloudResultGetDevice(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultGetDevices> GetDevicesForGroupAsync(string parentGroupId, bool recursive, CancellationToken ct = default)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                // recursive is forwarded, the next argument is fixed at true, and each device is
                // mapped through DeviceMapper, so the result has the same shape as
                // GetDevicesAsync.
                var response = await cloudClient.GetGetdevicesforgroupAsync(parentGroupId, recursive, true, ct);
                return new CloudResultGetDevices(ECloudResult.OK, response.Select(x => DeviceMapper.Map(x)).ToList());
            }
            catch (Exception ex)
            {
                return new CloudResultGetDevices(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultAdd> AddDeviceAsync(CloudDevice device, CancellationToken ct = default)
        {
            try
            {
                // The device is converted with DeviceMapper.MapToDeviceParam, and the response is
                // returned as the payload without mapping.
                var response = await (await GetCloudClientAsync()).PostAdddeviceAsync(DeviceMapper.MapToDeviceParam(device), true, ct);
                return new CloudResultAdd(ECloudResult.OK, response);
            }
            catch (Exception ex)
            {
                return new CloudResultAdd(GetError(ex), default)
                {
                    Exception
                    = ex
                };
            }
        }

        public async Task<CloudResultGetDevice> UpdateDeviceAsync(CloudDevice cloudDevice, CancellationToken ct = default)
        {
            try
            {
                // The route id comes from cloudDevice.Id and the body from MapToUpdateDeviceParam.
                // The result holds the server's device mapped back through DeviceMapper, not the
                // object passed in. A null cloudDevice throws here and is returned as a GetError
                // result.
                var response = await (await GetCloudClientAsync()).PatchUpdatedeviceAsync(cloudDevice.Id, DeviceMapper.MapToUpdateDeviceParam(cloudDevice), ct);
                return new CloudResultGetDevice(ECloudResult.OK, DeviceMapper.Map(response));
            }
            catch (Exception ex)
            {
                return new CloudResultGetDevice(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResult> DeleteDeviceAsync(string deviceId, CancellationToken ct = default)
        {
            try
            {
                await (await GetCloudClientAsync()).DeleteDeletedeviceAsync(deviceId, ct);
                return new CloudResult(ECloudResult.OK);
            }
            catch (Exception ex)
            {
                return new CloudResult(GetError(ex))
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultGetNotes> GetNotesForDeviceAsync(string deviceId, CancellationToken ct = default)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                var response = await cloudClient.GetGetnotesfordeviceAsync(deviceId, ct);
                return new CloudResultGetNotes(ECloudResult.OK, response.Select(x => NoteMapper.Map(x)).ToList());
            }
            catch (Exception ex)
            {
                return new CloudResultGetNotes(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultAddNote> AddNoteToDeviceAsync(string deviceId, string message, CancellationToken ct = default)
        {
            try
            {
                // The plain message text is wrapped in a Message body, and the created note comes
                // back mapped through NoteMapper.
                var response = await (await GetCloudClientAsync()).PostAddnotetodeviceAsync(deviceId, new Message
                {
                    Content = message
                }, ct);
                return new CloudResultAddNote(ECloudResult.OK, NoteMapper.Map(response));
            }
            catch (Exception ex)
            {
                return new CloudResultAddNote(GetError(ex), default)
                {
                    Exception
                    = ex
                };
            }
        }

        public async Task<CloudResultGetSnapshots> GetSnapshotsAsync(string deviceId, CancellationToken ct = default)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                var response = await cloudClient.GetGetsnapshotsAsync(deviceId, ct);
                // Snapshots are copied into a list exactly as received; no mapper is applied.
                return new CloudResultGetSnapshots(ECloudResult.OK, response.ToList());
            }
            catch (Exception ex)
            {
                return new CloudResultGetSnapshots(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }


        public async Task<CloudResult> PostGeoPositionAsync(string serialNumber, double longitude, double latitude, double altitude)
        {
            // The GeoLocation is built before the try, so only client setup and the call itself
            // are covered by the catch. The coordinates are forwarded with no range check.
            var geoLocation = new GeoLocation
            {
                Longitude = longitude,
                Latitude = latitude,
                Altitude = altitude
            };
            try
            {
                var cloudClient = await GetCloudClientAsync();
                // Unlike most calls here, no cancellation token is passed.
                await cloudClient.PostGeopositionsAsync(
                    new UploadGeoLocationParam
                    {
                        SerialNumber = serialNumber,
                        GeoLocation = geoLocation
                    });
                return new CloudResult(ECloudResult.OK);
            }
            catch (Exception ex)
            {
                return new CloudResult(GetError(ex))
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResult> DeleteNoteAsync(string deviceId, string noteId, CancellationToken ct = default)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                await cloudClient.DeleteDeletenotefromdeviceAsync(deviceId, noteId, ct);
                return new CloudResult(ECloudResult.OK);
            }
            catch (Exception ex)
            {
                return new CloudResult(GetError(ex))
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResult> DeleteMediaFileAsync(string deviceId, string mediaFileId, CancellationToken ct = default)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                await cloudClient.DeleteDeletemediafileAsync(deviceId, mediaFileId, ct);
                return new CloudResult(ECloudResult.OK);
            }
            catch (Exception ex)
            {
                return new CloudResult(GetError(ex))
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultGetDeviceMediafile> GetMediaFileAsync(string mediaFileId, CancellationToken ct = default)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                // The download-url response is returned as the payload without mapping.
                var response = await cloudClient.GetGetmediafilesdownloadurlAsync(mediaFileId, ct);
                return new CloudResultGetDeviceMediafile(ECloudResult.OK, response);
            }
            catch (Exception ex)
            {
                return new CloudResultGetDeviceMediafile(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }

        /// <summary>
        /// The caller owns fileParameter and its stream; this method neither opens nor disposes it,
        /// so the stream must stay readable until the returned task completes. resumable is
        /// forwarded as given, including null.
        /// </summary>
        public async Task<CloudResultAddDeviceMediafile> AddMediaFileAsync(string deviceId, string fileName, bool? resumable, FileParameter fileParameter, CancellationToken ct = default)
        {
            try
            {
                // Passes 30000 to GetCloudClientAsync as UploadSnapshotAsync does, and the
                // response is converted with DeviceMapper.MapToCloudMediaFile.
                var cloudClient = await GetCloudClientAsync(30000);
                var response = await cloudClient.PostAddmediafileAsync(deviceId, fileName, resumable, fileParameter, ct);
                return new CloudResultAddDeviceMediafile(ECloudResult.OK, DeviceMapper.MapToCloudMediaFile(response));
            }
            catch (Exception ex)
            {
                return new CloudResultAddDeviceMediafile(GetError(ex), default)
                {
                    Exception
                    = ex
                };
            }
        }
    }
}
