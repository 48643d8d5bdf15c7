namespace Alrinia.Client.Modules.Cloud.Common.Logic.Provider.V2.Client
{
    /// <summary>
    /// The operations of ICloudClientV2Generated that the other CloudClientV2Generated files do
    /// not hold. Each checks its route ids, then sends through SendRequestAsync: route ids are
    /// escaped path segments, plain values go into the query (left out when null), "body" is
    /// sent as JSON and a FileParameter as a multipart/form-data part named after it. Overloads
    /// without a CancellationToken pass CancellationToken.None.
    /// </summary>
    public partial class CloudClientV2Generated
    {
        public virtual global::System.Threading.Tasks.Task PutDefaultaumaclaimAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.UpdateClaimsRequestParam body)
        {
            return PutDefaultaumaclaimAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PutDefaultaumaclaimAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.UpdateClaimsRequestParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("PUT", "users/default-claim", null, CreateJsonContent(body), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostAddmediafiletoservicecaseAsync(string serviceCaseId, string fileName, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile)
        {
            return PostAddmediafiletoservicecaseAsync(serviceCaseId, fileName, mediaFile, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostAddmediafiletoservicecaseAsync(string serviceCaseId, string fileName, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile, global::System.Threading.CancellationToken cancellationToken)
        {
            if (serviceCaseId == null)
                throw new global::System.ArgumentNullException("serviceCaseId");
            await SendRequestAsync<object>("POST", "service-cases/" + Segment(serviceCaseId) + "/media-files", new (string, object)[] { ("fileName", fileName) }, CreateMultipartContent("mediaFile", mediaFile), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<string> PostAddservicecaseAsync(double? countMediaFiles, double? countSnapshotFiles, bool? includeFilesInCrm, bool? additionalFilesToAppend, bool? returnID, bool? responseCode, global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCaseParam body)
        {
            return PostAddservicecaseAsync(countMediaFiles, countSnapshotFiles, includeFilesInCrm, additionalFilesToAppend, returnID, responseCode, body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<string> PostAddservicecaseAsync(double? countMediaFiles, double? countSnapshotFiles, bool? includeFilesInCrm, bool? additionalFilesToAppend, bool? returnID, bool? responseCode, global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCaseParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<string>("POST", "service-cases", new (string, object)[] { ("countMediaFiles", countMediaFiles), ("countSnapshotFiles", countSnapshotFiles), ("includeFilesInCrm", includeFilesInCrm), ("additionalFilesToAppend", additionalFilesToAppend), ("returnID", returnID), ("responseCode", responseCode) }, CreateJsonContent(body), true, cancellationToken, (status_, response_, headers_) => status_ switch { 400 => ReadTypedErrorAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCaseBadRequestResponse>("Bad param", status_, response_, headers_, cancellationToken), 403 => ReadTypedErrorAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCaseResponse>("Forbidden", status_, response_, headers_, cancellationToken), _ => global::System.Threading.Tasks.Task.FromResult<global::Alrinia.Common.Cloud.Provider.DataContracts.ApiException>(null) }).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase>> GetGetservicecasesAsync()
        {
            return GetGetservicecasesAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase>> GetGetservicecasesAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase>>("GET", "service-cases", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostAddsnapshottoservicecaseAsync(string serviceCaseId, string fileName, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter snapshot)
        {
            return PostAddsnapshottoservicecaseAsync(serviceCaseId, fileName, snapshot, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostAddsnapshottoservicecaseAsync(string serviceCaseId, string fileName, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter snapshot, global::System.Threading.CancellationToken cancellationToken)
        {
            if (serviceCaseId == null)
                throw new global::System.ArgumentNullException("serviceCaseId");
            await SendRequestAsync<object>("POST", "service-cases/" + Segment(serviceCaseId) + "/snapshots", new (string, object)[] { ("fileName", fileName) }, CreateMultipartContent("snapshot", snapshot), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase> GetGetservicecaseAsync(string serviceCaseId)
        {
            return GetGetservicecaseAsync(serviceCaseId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase> GetGetservicecaseAsync(string serviceCaseId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (serviceCaseId == null)
                throw new global::System.ArgumentNullException("serviceCaseId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase>("GET", "service-cases/" + Segment(serviceCaseId), null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PatchUpdateservicecaseAsync(string serviceCaseId, global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCaseCrmParam body)
        {
            return PatchUpdateservicecaseAsync(serviceCaseId, body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PatchUpdateservicecaseAsync(string serviceCaseId, global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCaseCrmParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            if (serviceCaseId == null)
                throw new global::System.ArgumentNullException("serviceCaseId");
            await SendRequestAsync<object>("PATCH", "service-cases/" + Segment(serviceCaseId), null, CreateJsonContent(body), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase> GetGetservicecasebycasenumberAsync(string caseNumber)
        {
            return GetGetservicecasebycasenumberAsync(caseNumber, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase> GetGetservicecasebycasenumberAsync(string caseNumber, global::System.Threading.CancellationToken cancellationToken)
        {
            if (caseNumber == null)
                throw new global::System.ArgumentNullException("caseNumber");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase>("GET", "service-cases/case-number/" + Segment(caseNumber), null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<string> PostAdddeviceAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.DeviceParam body, bool? returnID)
        {
            return PostAdddeviceAsync(body, returnID, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<string> PostAdddeviceAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.DeviceParam body, bool? returnID, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<string>("POST", "devices", new (string, object)[] { ("returnID", returnID) }, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>> GetGetdevicesAsync(string serialno)
        {
            return GetGetdevicesAsync(serialno, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>> GetGetdevicesAsync(string serialno, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>>("GET", "devices", new (string, object)[] { ("serialno", serialno) }, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task HeadExistsdeviceAsync(string serialno, string deviceid)
        {
            return HeadExistsdeviceAsync(serialno, deviceid, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task HeadExistsdeviceAsync(string serialno, string deviceid, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("HEAD", "devices", new (string, object)[] { ("serialno", serialno), ("deviceid", deviceid) }, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.GeoLocation> PostMapgeopositionsAsync(string body)
        {
            return PostMapgeopositionsAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.GeoLocation> PostMapgeopositionsAsync(string body, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.GeoLocation>("POST", "geo-positions/map", null, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostUsergeopositionsAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.UploadGeoLocationParam body)
        {
            return PostUsergeopositionsAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostUsergeopositionsAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.UploadGeoLocationParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("POST", "geo-positions/user", null, CreateJsonContent(body), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Note>> GetGetnotesfordeviceAsync(string deviceId)
        {
            return GetGetnotesfordeviceAsync(deviceId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Note>> GetGetnotesfordeviceAsync(string deviceId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Note>>("GET", "devices/" + Segment(deviceId) + "/notes", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Note> PostAddnotetodeviceAsync(string deviceId, global::Alrinia.Common.Cloud.Provider.DataContracts.Message body)
        {
            return PostAddnotetodeviceAsync(deviceId, body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Note> PostAddnotetodeviceAsync(string deviceId, global::Alrinia.Common.Cloud.Provider.DataContracts.Message body, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Note>("POST", "devices/" + Segment(deviceId) + "/notes", null, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeletenotefromdeviceAsync(string deviceId, string noteId)
        {
            return DeleteDeletenotefromdeviceAsync(deviceId, noteId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeletenotefromdeviceAsync(string deviceId, string noteId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            if (noteId == null)
                throw new global::System.ArgumentNullException("noteId");
            await SendRequestAsync<object>("DELETE", "devices/" + Segment(deviceId) + "/notes/" + Segment(noteId), null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<string>> GetGetkksAsync()
        {
            return GetGetkksAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<string>> GetGetkksAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<string>>("GET", "devices/kks", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<string>> GetGetSerialNumbersAsync()
        {
            return GetGetSerialNumbersAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<string>> GetGetSerialNumbersAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<string>>("GET", "devices/serial-numbers", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<string>> GetGetmanufacturesAsync()
        {
            return GetGetmanufacturesAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<string>> GetGetmanufacturesAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<string>>("GET", "devices/manufactures", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<string> GetGetsnapshotdownloadurlAsync(string snapshotId)
        {
            return GetGetsnapshotdownloadurlAsync(snapshotId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<string> GetGetsnapshotdownloadurlAsync(string snapshotId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (snapshotId == null)
                throw new global::System.ArgumentNullException("snapshotId");
            return await SendRequestAsync<string>("GET", "snapshots/" + Segment(snapshotId) + "/download-url", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.ProductInfo> GetGetproductinfoAsync(string serialNumber)
        {
            return GetGetproductinfoAsync(serialNumber, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.ProductInfo> GetGetproductinfoAsync(string serialNumber, global::System.Threading.CancellationToken cancellationToken)
        {
            if (serialNumber == null)
                throw new global::System.ArgumentNullException("serialNumber");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.ProductInfo>("GET", "alrinia-api/product-info/" + Segment(serialNumber), null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PutUploadfileresumableAsync(double content_Length, string content_Range, string deviceId, string serviceCaseId, string fileName, string fileId, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter @file)
        {
            return PutUploadfileresumableAsync(content_Length, content_Range, deviceId, serviceCaseId, fileName, fileId, @file, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PutUploadfileresumableAsync(double content_Length, string content_Range, string deviceId, string serviceCaseId, string fileName, string fileId, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter @file, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            if (serviceCaseId == null)
                throw new global::System.ArgumentNullException("serviceCaseId");
            if (fileId == null)
                throw new global::System.ArgumentNullException("fileId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>("PUT", "devices/" + Segment(deviceId) + "/service-cases/" + Segment(serviceCaseId) + "/files/" + Segment(fileId), new (string, object)[] { ("fileName", fileName) }, CreateMultipartContent("file", @file, null, null, content_Range), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.FileResponse1> PostUploadfileAsync(string deviceId, string serviceCaseId, string fileName, bool? resumable, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter @file)
        {
            return PostUploadfileAsync(deviceId, serviceCaseId, fileName, resumable, @file, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.FileResponse1> PostUploadfileAsync(string deviceId, string serviceCaseId, string fileName, bool? resumable, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter @file, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            if (serviceCaseId == null)
                throw new global::System.ArgumentNullException("serviceCaseId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.FileResponse1>("POST", "devices/" + Segment(deviceId) + "/service-cases/" + Segment(serviceCaseId) + "/files", new (string, object)[] { ("fileName", fileName), ("resumable", resumable) }, CreateMultipartContent("file", @file), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MediaFileRef> PostAddmediafileAsync(string deviceId, string fileName, bool? resumable, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile)
        {
            return PostAddmediafileAsync(deviceId, fileName, resumable, mediaFile, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MediaFileRef> PostAddmediafileAsync(string deviceId, string fileName, bool? resumable, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.MediaFileRef>("POST", "devices/" + Segment(deviceId) + "/media-files", new (string, object)[] { ("fileName", fileName), ("resumable", resumable) }, CreateMultipartContent("mediaFile", mediaFile), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PutAddmediafileresumableAsync(string deviceId, string fileName, string mediaFileId, double content_Length, string content_Range, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile)
        {
            return PutAddmediafileresumableAsync(deviceId, fileName, mediaFileId, content_Length, content_Range, mediaFile, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PutAddmediafileresumableAsync(string deviceId, string fileName, string mediaFileId, double content_Length, string content_Range, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            if (mediaFileId == null)
                throw new global::System.ArgumentNullException("mediaFileId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>("PUT", "devices/" + Segment(deviceId) + "/media-files/" + Segment(mediaFileId), new (string, object)[] { ("fileName", fileName) }, CreateMultipartContent("mediaFile", mediaFile, null, null, content_Range), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeletemediafileAsync(string deviceId, string mediaFileId)
        {
            return DeleteDeletemediafileAsync(deviceId, mediaFileId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeletemediafileAsync(string deviceId, string mediaFileId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            if (mediaFileId == null)
                throw new global::System.ArgumentNullException("mediaFileId");
            await SendRequestAsync<object>("DELETE", "devices/" + Segment(deviceId) + "/media-files/" + Segment(mediaFileId), null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>> GetGetsnapshotsAsync(string deviceId)
        {
            return GetGetsnapshotsAsync(deviceId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PutAddsnapshotresumableAsync(string deviceId, string fileName, string snapshotId, double content_Length, string content_Range, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter snapshot, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            if (snapshotId == null)
                throw new global::System.ArgumentNullException("snapshotId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>("PUT", "devices/" + Segment(deviceId) + "/snapshots/" + Segment(snapshotId), new (string, object)[] { ("fileName", fileName) }, CreateMultipartContent("snapshot", snapshot, null, null, content_Range), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostUpdatesnapshotAsync(string deviceId)
        {
            return PostUpdatesnapshotAsync(deviceId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostUpdatesnapshotAsync(string deviceId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            await SendRequestAsync<object>("POST", "devices/" + Segment(deviceId) + "/snapshots/update", null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase>> GetGetservicecasesfordeviceAsync(string deviceId)
        {
            return GetGetservicecasesfordeviceAsync(deviceId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase>> GetGetservicecasesfordeviceAsync(string deviceId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase>>("GET", "devices/" + Segment(deviceId) + "/service-cases", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task HeadExistsgroupAsync(string name)
        {
            return HeadExistsgroupAsync(name, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task HeadExistsgroupAsync(string name, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("HEAD", "groups", new (string, object)[] { ("name", name) }, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Group>> GetGetgroupsAsync(string name)
        {
            return GetGetgroupsAsync(name, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Group>> GetGetgroupsAsync(string name, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Group>>("GET", "groups", new (string, object)[] { ("name", name) }, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<string> PostAddorupdategroupsAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.GroupParam body, bool? returnID)
        {
            return PostAddorupdategroupsAsync(body, returnID, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<string> PostAddorupdategroupsAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.GroupParam body, bool? returnID, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<string>("POST", "groups", new (string, object)[] { ("returnID", returnID) }, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.AvailableDocuments> GetGetavailabledocumentsAsync(string serialNumber, string code)
        {
            return GetGetavailabledocumentsAsync(serialNumber, code, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Device> PatchUpdatedeviceAsync(string deviceId, global::Alrinia.Common.Cloud.Provider.DataContracts.UpdateDeviceParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>("PATCH", "devices/" + Segment(deviceId), null, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeletedeviceAsync(string deviceId)
        {
            return DeleteDeletedeviceAsync(deviceId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeletedeviceAsync(string deviceId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            await SendRequestAsync<object>("DELETE", "devices/" + Segment(deviceId), null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.FileResponse> GetGetdocumentAsync(string document)
        {
            return GetGetdocumentAsync(document, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.FileResponse> GetGetdocumentAsync(string document, global::System.Threading.CancellationToken cancellationToken)
        {
            if (document == null)
                throw new global::System.ArgumentNullException("document");
            return await SendFileRequestAsync("alrinia-api/documents/" + Segment(document), cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<string> GetGetmediafilesdownloadurlAsync(string mediaFileId)
        {
            return GetGetmediafilesdownloadurlAsync(mediaFileId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<string> GetGetmediafilesdownloadurlAsync(string mediaFileId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (mediaFileId == null)
                throw new global::System.ArgumentNullException("mediaFileId");
            return await SendRequestAsync<string>("GET", "media-files/" + Segment(mediaFileId) + "/download-url", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Group> GetGetgroupAsync(string groupId)
        {
            return GetGetgroupAsync(groupId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Group> GetGetgroupAsync(string groupId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (groupId == null)
                throw new global::System.ArgumentNullException("groupId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Group>("GET", "groups/" + Segment(groupId), null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeletegroupAsync(string groupId, bool? recursive, bool? deleteDevices)
        {
            return DeleteDeletegroupAsync(groupId, recursive, deleteDevices, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeletegroupAsync(string groupId, bool? recursive, bool? deleteDevices, global::System.Threading.CancellationToken cancellationToken)
        {
            if (groupId == null)
                throw new global::System.ArgumentNullException("groupId");
            await SendRequestAsync<object>("DELETE", "groups/" + Segment(groupId), new (string, object)[] { ("recursive", recursive), ("deleteDevices", deleteDevices) }, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PutAddsnapshotresumablewithoutdeviceAsync(string fileName, string snapshotId, double content_Length, string content_Range, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile)
        {
            return PutAddsnapshotresumablewithoutdeviceAsync(fileName, snapshotId, content_Length, content_Range, mediaFile, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PutAddsnapshotresumablewithoutdeviceAsync(string fileName, string snapshotId, double content_Length, string content_Range, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile, global::System.Threading.CancellationToken cancellationToken)
        {
            if (snapshotId == null)
                throw new global::System.ArgumentNullException("snapshotId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>("PUT", "snapshots/" + Segment(snapshotId), new (string, object)[] { ("fileName", fileName) }, CreateMultipartContent("mediaFile", mediaFile, null, null, content_Range), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PostAddsnapshotwithoutdeviceAsync(string fileName, string groupIdToAddTo, string lang, bool? resumable, bool? responseCode, bool? useSnapshotKks, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile)
        {
            return PostAddsnapshotwithoutdeviceAsync(fileName, groupIdToAddTo, lang, resumable, responseCode, useSnapshotKks, mediaFile, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PostAddsnapshotwithoutdeviceAsync(string fileName, string groupIdToAddTo, string lang, bool? resumable, bool? responseCode, bool? useSnapshotKks, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>("POST", "snapshots", new (string, object)[] { ("fileName", fileName), ("groupIdToAddTo", groupIdToAddTo), ("lang", lang), ("resumable", resumable), ("responseCode", responseCode), ("useSnapshotKks", useSnapshotKks) }, CreateMultipartContent("mediaFile", mediaFile), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeclinemoveassetsrequestAsync(string moveAssetsRequestId)
        {
            return DeleteDeclinemoveassetsrequestAsync(moveAssetsRequestId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeclinemoveassetsrequestAsync(string moveAssetsRequestId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (moveAssetsRequestId == null)
                throw new global::System.ArgumentNullException("moveAssetsRequestId");
            await SendRequestAsync<object>("DELETE", "move-assets/" + Segment(moveAssetsRequestId), null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task GetAcceptmoveassetsrequestAsync(string moveAssetsRequestId)
        {
            return GetAcceptmoveassetsrequestAsync(moveAssetsRequestId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task GetAcceptmoveassetsrequestAsync(string moveAssetsRequestId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (moveAssetsRequestId == null)
                throw new global::System.ArgumentNullException("moveAssetsRequestId");
            await SendRequestAsync<object>("GET", "move-assets/" + Segment(moveAssetsRequestId) + "/accept", null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<string> PostCreatemovegrouprequestAsync(string groupId, string receiver, bool includeFiles)
        {
            return PostCreatemovegrouprequestAsync(groupId, receiver, includeFiles, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<string> PostCreatemovegrouprequestAsync(string groupId, string receiver, bool includeFiles, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<string>("POST", "move-assets", new (string, object)[] { ("groupId", groupId), ("receiver", receiver), ("includeFiles", includeFiles) }, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<string> PostCreatesharegrouprequestAsync(string groupId, string receiver, string permission)
        {
            return PostCreatesharegrouprequestAsync(groupId, receiver, permission, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<string> PostCreatesharegrouprequestAsync(string groupId, string receiver, string permission, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<string>("POST", "shared-groups/requests", new (string, object)[] { ("groupId", groupId), ("receiver", receiver), ("permission", permission) }, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.User> PatchUpdateloggedinuserpropertiesAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.UserParam body)
        {
            return PatchUpdateloggedinuserpropertiesAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.User> PatchUpdateloggedinuserpropertiesAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.UserParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.User>("PATCH", "users/me", null, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.User> GetGetloggedinuserinfoAsync()
        {
            return GetGetloggedinuserinfoAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.User> GetGetloggedinuserinfoAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.User>("GET", "users/me", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeleteUserAsync(string delete_token)
        {
            return DeleteDeleteUserAsync(delete_token, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeleteUserAsync(string delete_token, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("DELETE", "users/me", new (string, object)[] { ("delete_token", delete_token) }, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.UserDeleteToken> GetDeleteTokenAsync()
        {
            return GetDeleteTokenAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.UserDeleteToken> GetDeleteTokenAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.UserDeleteToken>("GET", "users/me/delete-token", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task GetResendverificationmailAsync()
        {
            return GetResendverificationmailAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task GetResendverificationmailAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("GET", "users/me/verification-mail", null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.UserTermsInfo> GetAccepttermsofuseAsync()
        {
            return GetAccepttermsofuseAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.UserTermsInfo> GetAccepttermsofuseAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.UserTermsInfo>("GET", "users/me/terms-of-use", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PatchAccepttermsofuseAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.UserTermsParam body)
        {
            return PatchAccepttermsofuseAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PatchAccepttermsofuseAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.UserTermsParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("PATCH", "users/me/terms-of-use", null, CreateJsonContent(body), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.UserLimits> GetGetlimitsforuserAsync()
        {
            return GetGetlimitsforuserAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.UserLimits> GetGetlimitsforuserAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.UserLimits>("GET", "users/me/limits", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<double> GetGetdevicecountforuserAsync()
        {
            return GetGetdevicecountforuserAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<double> GetGetdevicecountforuserAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<double>("GET", "users/me/device-count", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.B2CUser> GetUserbyMailAsync(string userMail)
        {
            return GetUserbyMailAsync(userMail, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.B2CUser> GetUserbyMailAsync(string userMail, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.B2CUser>("GET", "users", new (string, object)[] { ("userMail", userMail) }, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<string> GetResetPasswordAsync(string userId)
        {
            return GetResetPasswordAsync(userId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<string> GetResetPasswordAsync(string userId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (userId == null)
                throw new global::System.ArgumentNullException("userId");
            return await SendRequestAsync<string>("GET", "users/" + Segment(userId) + "/reset-password", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.B2CUser> PatchUpdateUserAsync(string userId, global::Alrinia.Common.Cloud.Provider.DataContracts.UpdateUserParam body)
        {
            return PatchUpdateUserAsync(userId, body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.B2CUser> PatchUpdateUserAsync(string userId, global::Alrinia.Common.Cloud.Provider.DataContracts.UpdateUserParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            if (userId == null)
                throw new global::System.ArgumentNullException("userId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.B2CUser>("PATCH", "users/" + Segment(userId), null, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostChangeloggedinuserpasswordAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.ChangePasswordParam body)
        {
            return PostChangeloggedinuserpasswordAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostChangeloggedinuserpasswordAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.ChangePasswordParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("POST", "users/me/password", null, CreateJsonContent(body), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.User> PostCreatenewuserunregisteredAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.CreateUserParam body)
        {
            return PostCreatenewuserunregisteredAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.User> PostCreatenewuserunregisteredAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.CreateUserParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.User>("POST", "users", null, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task GetVerifyuserAsync(string validationToken)
        {
            return GetVerifyuserAsync(validationToken, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task GetVerifyuserAsync(string validationToken, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("GET", "users/verify", new (string, object)[] { ("validationToken", validationToken) }, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostSendresetpasswordmailanonymousAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.ResetUserPasswordRequestParam body)
        {
            return PostSendresetpasswordmailanonymousAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostSendresetpasswordmailanonymousAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.ResetUserPasswordRequestParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("POST", "users/reset-password-mail", null, CreateJsonContent(body), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>> GetGetdevicesforgroupAsync(string parentGroupId, bool? recursive, bool? customerRecommendation)
        {
            return GetGetdevicesforgroupAsync(parentGroupId, recursive, customerRecommendation, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>> GetGetdevicesforgroupAsync(string parentGroupId, bool? recursive, bool? customerRecommendation, global::System.Threading.CancellationToken cancellationToken)
        {
            if (parentGroupId == null)
                throw new global::System.ArgumentNullException("parentGroupId");
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>>("GET", "groups/" + Segment(parentGroupId) + "/devices", new (string, object)[] { ("recursive", recursive), ("customerRecommendation", customerRecommendation) }, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostAddservicecasetocrmAsync(string serviceCaseId, bool? includeFilesToCrm)
        {
            return PostAddservicecasetocrmAsync(serviceCaseId, includeFilesToCrm, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostAddservicecasetocrmAsync(string serviceCaseId, bool? includeFilesToCrm, global::System.Threading.CancellationToken cancellationToken)
        {
            if (serviceCaseId == null)
                throw new global::System.ArgumentNullException("serviceCaseId");
            await SendRequestAsync<object>("POST", "service-cases/" + Segment(serviceCaseId) + "/crm", new (string, object)[] { ("includeFilesToCrm", includeFilesToCrm) }, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.DeviceExcelImport>> GetDeviceexcelimportGetpendingexcelimportsforuserAsync()
        {
            return GetDeviceexcelimportGetpendingexcelimportsforuserAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.DeviceExcelImport>> GetDeviceexcelimportGetpendingexcelimportsforuserAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.DeviceExcelImport>>("GET", "excel-import/pending", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task GetDeviceexcelimportGetimportprotocolAsync(string importId)
        {
            return GetDeviceexcelimportGetimportprotocolAsync(importId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task GetDeviceexcelimportGetimportprotocolAsync(string importId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (importId == null)
                throw new global::System.ArgumentNullException("importId");
            await SendRequestAsync<object>("GET", "excel-import/" + Segment(importId) + "/protocol", null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task HeadDeviceexcelimportGetimportprotocolstateAsync(string importId)
        {
            return HeadDeviceexcelimportGetimportprotocolstateAsync(importId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task HeadDeviceexcelimportGetimportprotocolstateAsync(string importId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (importId == null)
                throw new global::System.ArgumentNullException("importId");
            await SendRequestAsync<object>("HEAD", "excel-import/" + Segment(importId) + "/protocol", null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<string> PostDeviceexcelimportReceiveexcelwithdefaultgroupidAsync(string importId, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter excelFile)
        {
            return PostDeviceexcelimportReceiveexcelwithdefaultgroupidAsync(importId, excelFile, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<string> PostDeviceexcelimportReceiveexcelwithdefaultgroupidAsync(string importId, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter excelFile, global::System.Threading.CancellationToken cancellationToken)
        {
            if (importId == null)
                throw new global::System.ArgumentNullException("importId");
            return await SendRequestAsync<string>("POST", "excel-import/" + Segment(importId), null, CreateMultipartContent("excelFile", excelFile), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostDeviceexcelimportReceiveexcelAsync()
        {
            return PostDeviceexcelimportReceiveexcelAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostDeviceexcelimportReceiveexcelAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("POST", "excel-import", null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostGeopositionsAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.UploadGeoLocationParam body)
        {
            return PostGeopositionsAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostGeopositionsAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.UploadGeoLocationParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("POST", "geo-positions", null, CreateJsonContent(body), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.UserInfo> RoleAsync()
        {
            return RoleAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.UserInfo> RoleAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.UserInfo>("GET", "role", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SparePart>> GetSparepartgetAsync()
        {
            return GetSparepartgetAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SparePart>> GetSparepartgetAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SparePart>>("GET", "spare-parts", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.SparePart> GetSparepartAsync(string sparepartId)
        {
            return GetSparepartAsync(sparepartId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.SparePart> GetSparepartAsync(string sparepartId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sparepartId == null)
                throw new global::System.ArgumentNullException("sparepartId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.SparePart>("GET", "spare-parts/" + Segment(sparepartId), null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PatchUpadatesparepartAsync(string sparepartId, global::Alrinia.Common.Cloud.Provider.DataContracts.SparePartParam body)
        {
            return PatchUpadatesparepartAsync(sparepartId, body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PatchUpadatesparepartAsync(string sparepartId, global::Alrinia.Common.Cloud.Provider.DataContracts.SparePartParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sparepartId == null)
                throw new global::System.ArgumentNullException("sparepartId");
            await SendRequestAsync<object>("PATCH", "spare-parts/" + Segment(sparepartId), null, CreateJsonContent(body), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task GetSparepartaddportalAsync(string productType, string articleNumber, string serialNumber, string valveTag, string description, string token)
        {
            return GetSparepartaddportalAsync(productType, articleNumber, serialNumber, valveTag, description, token, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task GetSparepartaddportalAsync(string productType, string articleNumber, string serialNumber, string valveTag, string description, string token, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("GET", "spare-parts/portal/add", new (string, object)[] { ("productType", productType), ("articleNumber", articleNumber), ("serialNumber", serialNumber), ("valveTag", valveTag), ("description", description), ("token", token) }, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task GetSparepartdeleteportalAsync(string productType, string articleNumber, string serialNumber, string token)
        {
            return GetSparepartdeleteportalAsync(productType, articleNumber, serialNumber, token, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task GetSparepartdeleteportalAsync(string productType, string articleNumber, string serialNumber, string token, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("GET", "spare-parts/portal/delete", new (string, object)[] { ("productType", productType), ("articleNumber", articleNumber), ("serialNumber", serialNumber), ("token", token) }, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostSparepartdeleteAsync(string productType, string articleNumber, string serialNumber)
        {
            return PostSparepartdeleteAsync(productType, articleNumber, serialNumber, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostSparepartdeleteAsync(string productType, string articleNumber, string serialNumber, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("POST", "spare-parts/delete", new (string, object)[] { ("productType", productType), ("articleNumber", articleNumber), ("serialNumber", serialNumber) }, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostSparepartorderAsync()
        {
            return PostSparepartorderAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostSparepartorderAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("POST", "spare-parts/order", null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SparePartOrdered>> GetSparepartgetorderedAsync()
        {
            return GetSparepartgetorderedAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SparePartOrdered>> GetSparepartgetorderedAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SparePartOrdered>>("GET", "spare-parts/ordered", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostSparepartmodifyorderedAsync(string productType, string articleNumber, string serialNumber, global::Alrinia.Common.Cloud.Provider.DataContracts.SparePartParam body)
        {
            return PostSparepartmodifyorderedAsync(productType, articleNumber, serialNumber, body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostSparepartmodifyorderedAsync(string productType, string articleNumber, string serialNumber, global::Alrinia.Common.Cloud.Provider.DataContracts.SparePartParam body, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("POST", "spare-parts/ordered/modify", new (string, object)[] { ("productType", productType), ("articleNumber", articleNumber), ("serialNumber", serialNumber) }, CreateJsonContent(body), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PostSparepartdeleteorderedAsync(string productType, string articleNumber, string serialNumber)
        {
            return PostSparepartdeleteorderedAsync(productType, articleNumber, serialNumber, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PostSparepartdeleteorderedAsync(string productType, string articleNumber, string serialNumber, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("POST", "spare-parts/ordered/delete", new (string, object)[] { ("productType", productType), ("articleNumber", articleNumber), ("serialNumber", serialNumber) }, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SharedGroup>> GetGetsharedgrouprequestsAsync()
        {
            return GetGetsharedgrouprequestsAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SharedGroup>> GetGetsharedgrouprequestsAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SharedGroup>>("GET", "shared-groups/requests", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeclinesharedgrouprequestAsync(string shareGroupRequestId)
        {
            return DeleteDeclinesharedgrouprequestAsync(shareGroupRequestId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeclinesharedgrouprequestAsync(string shareGroupRequestId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (shareGroupRequestId == null)
                throw new global::System.ArgumentNullException("shareGroupRequestId");
            await SendRequestAsync<object>("DELETE", "shared-groups/requests/" + Segment(shareGroupRequestId), null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task GetAcceptsharedgrouprequestAsync(string shareGroupRequestId)
        {
            return GetAcceptsharedgrouprequestAsync(shareGroupRequestId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task GetAcceptsharedgrouprequestAsync(string shareGroupRequestId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (shareGroupRequestId == null)
                throw new global::System.ArgumentNullException("shareGroupRequestId");
            await SendRequestAsync<object>("GET", "shared-groups/requests/" + Segment(shareGroupRequestId) + "/accept", null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Group>> GetGetsharedgroupsAsync(string name, bool? recursive)
        {
            return GetGetsharedgroupsAsync(name, recursive, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Group>> GetGetsharedgroupsAsync(string name, bool? recursive, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Group>>("GET", "shared-groups", new (string, object)[] { ("name", name), ("recursive", recursive) }, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task HeadExistssharedgroupAsync()
        {
            return HeadExistssharedgroupAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task HeadExistssharedgroupAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("HEAD", "shared-groups", null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Group>> GetGetsharedsubgroupsAsync(string sharedGroupId, string groupId)
        {
            return GetGetsharedsubgroupsAsync(sharedGroupId, groupId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Group>> GetGetsharedsubgroupsAsync(string sharedGroupId, string groupId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (groupId == null)
                throw new global::System.ArgumentNullException("groupId");
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Group>>("GET", "shared-groups/" + Segment(sharedGroupId) + "/groups/" + Segment(groupId) + "/groups", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Device>> GetGetdevicesforsharedgroupAsync(string sharedGroupId, string parentGroupId, bool? recursive, bool? customerRecommendation)
        {
            return GetGetdevicesforsharedgroupAsync(sharedGroupId, parentGroupId, recursive, customerRecommendation, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeletedeviceforsharedgroupAsync(string sharedGroupId, string deviceId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            await SendRequestAsync<object>("DELETE", "shared-groups/" + Segment(sharedGroupId) + "/devices/" + Segment(deviceId), null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase>> GetGetservicecasesfordeviceofsharedgroupAsync(string sharedGroupId, string deviceId)
        {
            return GetGetservicecasesfordeviceofsharedgroupAsync(sharedGroupId, deviceId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase>> GetGetservicecasesfordeviceofsharedgroupAsync(string sharedGroupId, string deviceId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.ServiceCase>>("GET", "shared-groups/" + Segment(sharedGroupId) + "/devices/" + Segment(deviceId) + "/service-cases", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>> GetGetsnapshotsforsharedgroupAsync(string sharedGroupId, string deviceId)
        {
            return GetGetsnapshotsforsharedgroupAsync(sharedGroupId, deviceId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>> GetGetsnapshotsforsharedgroupAsync(string sharedGroupId, string deviceId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>>("GET", "shared-groups/" + Segment(sharedGroupId) + "/devices/" + Segment(deviceId) + "/snapshots", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PostAddsnapshotforsharedgroupAsync(string sharedGroupId, string deviceId, string fileName, string lang, bool? resumable, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter snapshot)
        {
            return PostAddsnapshotforsharedgroupAsync(sharedGroupId, deviceId, fileName, lang, resumable, snapshot, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PostAddsnapshotforsharedgroupAsync(string sharedGroupId, string deviceId, string fileName, string lang, bool? resumable, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter snapshot, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>("POST", "shared-groups/" + Segment(sharedGroupId) + "/devices/" + Segment(deviceId) + "/snapshots", new (string, object)[] { ("fileName", fileName), ("lang", lang), ("resumable", resumable) }, CreateMultipartContent("snapshot", snapshot), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<string>> GetGetkksforsharedgroupAsync(string sharedGroupId)
        {
            return GetGetkksforsharedgroupAsync(sharedGroupId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<string>> GetGetkksforsharedgroupAsync(string sharedGroupId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<string>>("GET", "shared-groups/" + Segment(sharedGroupId) + "/devices/kks", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<string>> GetGetmanufacturesforsharedgroupAsync(string sharedGroupId)
        {
            return GetGetmanufacturesforsharedgroupAsync(sharedGroupId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<string>> GetGetmanufacturesforsharedgroupAsync(string sharedGroupId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<string>>("GET", "shared-groups/" + Segment(sharedGroupId) + "/devices/manufactures", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Note>> GetGetnotesforsharedgroupdeviceAsync(string sharedGroupId, string deviceId)
        {
            return GetGetnotesforsharedgroupdeviceAsync(sharedGroupId, deviceId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Note>> GetGetnotesforsharedgroupdeviceAsync(string sharedGroupId, string deviceId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.Note>>("GET", "shared-groups/" + Segment(sharedGroupId) + "/devices/" + Segment(deviceId) + "/notes", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Note> PostAddnotetodeviceforsharedgroupAsync(string sharedGroupId, string deviceId, global::Alrinia.Common.Cloud.Provider.DataContracts.Message body)
        {
            return PostAddnotetodeviceforsharedgroupAsync(sharedGroupId, deviceId, body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Note> PostAddnotetodeviceforsharedgroupAsync(string sharedGroupId, string deviceId, global::Alrinia.Common.Cloud.Provider.DataContracts.Message body, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Note>("POST", "shared-groups/" + Segment(sharedGroupId) + "/devices/" + Segment(deviceId) + "/notes", null, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SharedGroupActivity>> GetGetsharedgroupsactivityAsync()
        {
            return GetGetsharedgroupsactivityAsync(global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SharedGroupActivity>> GetGetsharedgroupsactivityAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::System.Collections.Generic.ICollection<global::Alrinia.Common.Cloud.Provider.DataContracts.SharedGroupActivity>>("GET", "shared-groups/activity", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<string> PostAdddeviceforsharedgroupAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.DeviceParam body, string sharedGroupId, bool? returnID)
        {
            return PostAdddeviceforsharedgroupAsync(body, sharedGroupId, returnID, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<string> PostAdddeviceforsharedgroupAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.DeviceParam body, string sharedGroupId, bool? returnID, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            return await SendRequestAsync<string>("POST", "shared-groups/" + Segment(sharedGroupId) + "/devices", new (string, object)[] { ("returnID", returnID) }, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PostAddsnapshotwithoutdeviceforsharedgroupAsync(string sharedGroupId, string fileName, string groupIdToAddTo, string lang, bool? resumable, bool? useSnapshotKks, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile)
        {
            return PostAddsnapshotwithoutdeviceforsharedgroupAsync(sharedGroupId, fileName, groupIdToAddTo, lang, resumable, useSnapshotKks, mediaFile, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot> PostAddsnapshotwithoutdeviceforsharedgroupAsync(string sharedGroupId, string fileName, string groupIdToAddTo, string lang, bool? resumable, bool? useSnapshotKks, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.Snapshot>("POST", "shared-groups/" + Segment(sharedGroupId) + "/snapshots", new (string, object)[] { ("fileName", fileName), ("groupIdToAddTo", groupIdToAddTo), ("lang", lang), ("resumable", resumable), ("useSnapshotKks", useSnapshotKks) }, CreateMultipartContent("mediaFile", mediaFile), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<string> PostAddorupdatesharedgroupsAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.GroupParam body, string sharedGroupId, bool? returnID)
        {
            return PostAddorupdatesharedgroupsAsync(body, sharedGroupId, returnID, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<string> PostAddorupdatesharedgroupsAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.GroupParam body, string sharedGroupId, bool? returnID, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            return await SendRequestAsync<string>("POST", "shared-groups/" + Segment(sharedGroupId) + "/groups", new (string, object)[] { ("returnID", returnID) }, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeletesharedgroupAsync(string sharedGroupId, string groupId, bool? recursive, bool? deleteDevices)
        {
            return DeleteDeletesharedgroupAsync(sharedGroupId, groupId, recursive, deleteDevices, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeletesharedgroupAsync(string sharedGroupId, string groupId, bool? recursive, bool? deleteDevices, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (groupId == null)
                throw new global::System.ArgumentNullException("groupId");
            await SendRequestAsync<object>("DELETE", "shared-groups/" + Segment(sharedGroupId) + "/groups/" + Segment(groupId), new (string, object)[] { ("recursive", recursive), ("deleteDevices", deleteDevices) }, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MediaFileRef> PostAddmediafileforsharedgroupAsync(string sharedGroupId, string deviceId, string fileName, bool? resumable, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile)
        {
            return PostAddmediafileforsharedgroupAsync(sharedGroupId, deviceId, fileName, resumable, mediaFile, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MediaFileRef> PostAddmediafileforsharedgroupAsync(string sharedGroupId, string deviceId, string fileName, bool? resumable, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter mediaFile, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.MediaFileRef>("POST", "shared-groups/" + Segment(sharedGroupId) + "/devices/" + Segment(deviceId) + "/media-files", new (string, object)[] { ("fileName", fileName), ("resumable", resumable) }, CreateMultipartContent("mediaFile", mediaFile), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeletenotefromdeviceforsharedgroupAsync(string sharedGroupId, string deviceId, string noteId)
        {
            return DeleteDeletenotefromdeviceforsharedgroupAsync(sharedGroupId, deviceId, noteId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeletenotefromdeviceforsharedgroupAsync(string sharedGroupId, string deviceId, string noteId, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (deviceId == null)
                throw new global::System.ArgumentNullException("deviceId");
            if (noteId == null)
                throw new global::System.ArgumentNullException("noteId");
            await SendRequestAsync<object>("DELETE", "shared-groups/" + Segment(sharedGroupId) + "/devices/" + Segment(deviceId) + "/notes/" + Segment(noteId), null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeletemediafileforsharedgroupAsync(string sharedGroupId, string deviceId, string mediaFileId)
        {
            return DeleteDeletemediafileforsharedgroupAsync(sharedGroupId, deviceId, mediaFileId, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval> GetGetMaintenanceForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (serialNumber == null)
                throw new global::System.ArgumentNullException("serialNumber");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval>("GET", "shared-groups/" + Segment(sharedGroupId) + "/maintenance/" + Segment(serialNumber), null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeleteMaintenanceForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber)
        {
            return DeleteDeleteMaintenanceForSharedGroupByDeviceSerialNumberAsync(sharedGroupId, serialNumber, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeleteMaintenanceForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (serialNumber == null)
                throw new global::System.ArgumentNullException("serialNumber");
            await SendRequestAsync<object>("DELETE", "shared-groups/" + Segment(sharedGroupId) + "/maintenance/" + Segment(serialNumber), null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceIntervalCompleted> GetGetMaintenanceCompletedForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber)
        {
            return GetGetMaintenanceCompletedForSharedGroupByDeviceSerialNumberAsync(sharedGroupId, serialNumber, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceIntervalCompleted> GetGetMaintenanceCompletedForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            if (serialNumber == null)
                throw new global::System.ArgumentNullException("serialNumber");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceIntervalCompleted>("GET", "shared-groups/" + Segment(sharedGroupId) + "/maintenance/" + Segment(serialNumber) + "/completed", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval> GetGetMaintenanceByDeviceSerialNumberAsync(string serialNumber)
        {
            return GetGetMaintenanceByDeviceSerialNumberAsync(serialNumber, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval> GetGetMaintenanceByDeviceSerialNumberAsync(string serialNumber, global::System.Threading.CancellationToken cancellationToken)
        {
            if (serialNumber == null)
                throw new global::System.ArgumentNullException("serialNumber");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval>("GET", "maintenance/" + Segment(serialNumber), null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task DeleteDeleteMaintenanceByDeviceSerialNumberAsync(string serialNumber)
        {
            return DeleteDeleteMaintenanceByDeviceSerialNumberAsync(serialNumber, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task DeleteDeleteMaintenanceByDeviceSerialNumberAsync(string serialNumber, global::System.Threading.CancellationToken cancellationToken)
        {
            if (serialNumber == null)
                throw new global::System.ArgumentNullException("serialNumber");
            await SendRequestAsync<object>("DELETE", "maintenance/" + Segment(serialNumber), null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceIntervalCompleted> GetGetMaintenanceCompletedByDeviceSerialNumberAsync(string serialNumber)
        {
            return GetGetMaintenanceCompletedByDeviceSerialNumberAsync(serialNumber, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceIntervalCompleted> GetGetMaintenanceCompletedByDeviceSerialNumberAsync(string serialNumber, global::System.Threading.CancellationToken cancellationToken)
        {
            if (serialNumber == null)
                throw new global::System.ArgumentNullException("serialNumber");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceIntervalCompleted>("GET", "maintenance/" + Segment(serialNumber) + "/completed", null, null, true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task PutAddupdatemaintenancetodeviceAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval body)
        {
            return PutAddupdatemaintenancetodeviceAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task PutAddupdatemaintenancetodeviceAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval body, global::System.Threading.CancellationToken cancellationToken)
        {
            await SendRequestAsync<object>("PUT", "maintenance", null, CreateJsonContent(body), false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task GetCheckMaintenanceIntervalExistsByDeviceSerialNumberAsync(string serialNumber)
        {
            return GetCheckMaintenanceIntervalExistsByDeviceSerialNumberAsync(serialNumber, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task GetCheckMaintenanceIntervalExistsByDeviceSerialNumberAsync(string serialNumber, global::System.Threading.CancellationToken cancellationToken)
        {
            if (serialNumber == null)
                throw new global::System.ArgumentNullException("serialNumber");
            await SendRequestAsync<object>("GET", "maintenance/" + Segment(serialNumber) + "/exists", null, null, false, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval> PostPostMaintenanceToDeviceManuallyAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceIntervalCreationModel body)
        {
            return PostPostMaintenanceToDeviceManuallyAsync(body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval> PostPostMaintenanceToDeviceManuallyAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceIntervalCreationModel body, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval>("POST", "maintenance", null, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceSnapshotResponse> PostPostMaintenanceToDeviceBySnapShotAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceSnapshotCreationModel maintenanceSnapshotCreationModel, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter snapshot)
        {
            return PostPostMaintenanceToDeviceBySnapShotAsync(maintenanceSnapshotCreationModel, snapshot, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceSnapshotResponse> PostPostMaintenanceToDeviceBySnapShotAsync(global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceSnapshotCreationModel maintenanceSnapshotCreationModel, global::Alrinia.Common.Cloud.Provider.DataContracts.FileParameter snapshot, global::System.Threading.CancellationToken cancellationToken)
        {
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceSnapshotResponse>("POST", "maintenance/snapshot", null, CreateMultipartContent("snapshot", snapshot, "maintenanceSnapshotCreationModel", maintenanceSnapshotCreationModel), true, cancellationToken).ConfigureAwait(false);
        }

        public virtual global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval> PutAddUpdateMaintenanceForSharedGroupAsync(string sharedGroupId, global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval body)
        {
            return PutAddUpdateMaintenanceForSharedGroupAsync(sharedGroupId, body, global::System.Threading.CancellationToken.None);
        }

        public virtual async global::System.Threading.Tasks.Task<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval> PutAddUpdateMaintenanceForSharedGroupAsync(string sharedGroupId, global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval body, global::System.Threading.CancellationToken cancellationToken)
        {
            if (sharedGroupId == null)
                throw new global::System.ArgumentNullException("sharedGroupId");
            return await SendRequestAsync<global::Alrinia.Common.Cloud.Provider.DataContracts.MaintenanceInterval>("PUT", "shared-groups/" + Segment(sharedGroupId) + "/maintenance", null, CreateJsonContent(body), true, cancellationToken).ConfigureAwait(false);
        }
    }
}
