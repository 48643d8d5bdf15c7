/*
 * Wraps the cloud API's maintenance-interval calls, keyed by device serial number: checking,
 * reading, creating from a snapshot file or by hand, changing and deleting. Each method obtains a
 * client with GetCloudClientAsync, makes one call and returns a result object, with exceptions
 * turned into ECloudResult codes by GetError and kept on the result. CheckIntervalExistsAsync and
 * the snapshot overload of CreateIntervalAsync interpret the server's answer themselves, while the
 * others pass responses through.
 */
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Interfaces;
using Alrinia.Common.Cloud.Provider.Results;
using System;
using System.Threading.Tasks;
using Alrinia.Common.Cloud.Provider.DataContracts;

namespace Alrinia.Common.Cloud.Provider.V2
{
    public class CloudProviderV2Maintenance : CloudProviderV2, ICloudProviderMaintenance
    {
        public CloudProviderV2Maintenance(Func<Task<string>> getToken, string baseUrl = null) : base(getToken, baseUrl)
        {
        }

        /// <summary>
        /// The answer comes from whether the call succeeds. Success gives OK with true, and an
        /// ApiException with status 404 gives OK with false. Any other failure gives a GetError
        /// code with the default false, so the flag is only meaningful when the code is OK.
        /// </summary>
        public async Task<CloudResultMaintenanceIntervalExists> CheckIntervalExistsAsync(string serialNumber)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                await cloudClient.GetCheckMaintenanceIntervalExistsByDeviceSerialNumberAsync(serialNumber);
                return new CloudResultMaintenanceIntervalExists(ECloudResult.OK, true);
            }
            catch (ApiException ex) when (ex.StatusCode == 404)
            {
                return new CloudResultMaintenanceIntervalExists(ECloudResult.OK, false);
            }
            catch (Exception ex)
            {
                return new CloudResultMaintenanceIntervalExists(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultMaintenanceInterval> GetIntervalAsync(string serialNumber)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                var response = await cloudClient.GetGetMaintenanceByDeviceSerialNumberAsync(serialNumber);
                return new CloudResultMaintenanceInterval(ECloudResult.OK, response);
            }
            catch (Exception ex)
            {
                return new CloudResultMaintenanceInterval(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultMaintenanceIntervalCompleted> GetIntervalCompletedAsync(string serialNumber)
        {
            try
            {
                var cloudClient = await GetCloudClientAsync();
                var response = await cloudClient.GetGetMaintenanceCompletedByDeviceSerialNumberAsync(serialNumber);
                return new CloudResultMaintenanceIntervalCompleted(ECloudResult.OK, response);
            }
            catch (Exception ex)
            {
                return new CloudResultMaintenanceIntervalCompleted(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultMaintenanceInterval> CreateIntervalAsync(MaintenanceSnapshotCreationModel creationModel, string snapshotFilePath)
        {
            try
            {
                // A missing file throws into this method's own catch, so the caller receives a
                // GetError result rather than the ArgumentException.
                if (!System.IO.File.Exists(snapshotFilePath))
                {
                    throw new ArgumentException($"Snapshot file does not exist", nameof(snapshotFilePath));
                }

                var file = new System.IO.FileInfo(snapshotFilePath);
                // The stream stays open across the awaited post because the FileParameter reads
                // from it during the request.
                using (var stream = file.OpenRead())
                {
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    // The upload name comes from
                    // creationModel.MaintenanceParameterSnapshot.FileName, not from
                    // snapshotFilePath. A null MaintenanceParameterSnapshot throws here and is
                    // caught below.
                    var fileParameter = new FileParameter(stream, creationModel.MaintenanceParameterSnapshot.FileName);

                    var response = await (await GetCloudClientAsync()).PostPostMaintenanceToDeviceBySnapShotAsync(creationModel, fileParameter);

                    // Created, Extended, Existing and NoSnapshot all count as success and return
                    // the server's interval. Invalid returns SnapshotInvalid but still passes the
                    // interval along. Any other code throws ArgumentOutOfRangeException, which the
                    // catch turns into a GetError result.
                    switch (response.Code)
                    {
                        case MaintenanceSnapshotResponseCode.Created:
                        case MaintenanceSnapshotResponseCode.Extended:
                        case MaintenanceSnapshotResponseCode.Existing:
                        case MaintenanceSnapshotResponseCode.NoSnapshot:
                            return new CloudResultMaintenanceInterval(ECloudResult.OK, response.MaintenanceInterval);
                        case MaintenanceSnapshotResponseCode.Invalid:
                            return new CloudResultMaintenanceInterval(ECloudResult.SnapshotInvalid, response.MaintenanceInterval);
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            catch (Exception exception)
            {
                return new CloudResultMaintenanceInterval(GetError(exception), default) { Exception = exception };
            }
        }
        /// <summary>
        /// This overload needs no file: the creation model goes to the manual endpoint, and the
        /// returned interval is passed through unchanged.
        /// </summary>
        public async Task<CloudResultMaintenanceInterval> CreateIntervalAsync(MaintenanceIntervalCreationModel creationModel)
        {
            try
            {
                var response = await (await GetCloudClientAsync()).PostPostMaintenanceToDeviceManuallyAsync(creationModel);
                return new CloudResultMaintenanceInterval(ECloudResult.OK, response);
            }
            catch (Exception ex)
            {
                return new CloudResultMaintenanceInterval(GetError(ex), default)
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResultMaintenanceInterval> ChangeIntervalAsync(MaintenanceInterval interval)
        {
            try
            {
                // The call's response is not read, so the result echoes the interval passed in.
                await (await GetCloudClientAsync()).PutAddupdatemaintenancetodeviceAsync(interval);
                return new CloudResultMaintenanceInterval(ECloudResult.OK, interval);
            }
            catch (Exception ex)
            {
                // Unlike the other methods, a failure keeps the caller's interval as the payload
                // instead of default.
                return new CloudResultMaintenanceInterval(GetError(ex), interval)
                {
                    Exception = ex
                };
            }
        }

        public async Task<CloudResult> DeleteIntervalAsync(string serialNumber)
        {
            try
            {
                await (await GetCloudClientAsync()).DeleteDeleteMaintenanceByDeviceSerialNumberAsync(serialNumber);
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
    }
}
