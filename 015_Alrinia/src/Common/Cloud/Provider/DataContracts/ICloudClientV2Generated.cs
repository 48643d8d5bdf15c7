#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 612 // Disable "CS0612 '...' is obsolete"
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member '...'"
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"

namespace Alrinia.Common.Cloud.Provider.DataContracts
{
    using System = global::System;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public interface ICloudClientV2Generated
    {

        /// <param name="body">Object which contain updated properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PutDefaultaumaclaimAsync(UpdateClaimsRequestParam body);

        /// <param name="body">Object which contain updated properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PutDefaultaumaclaimAsync(UpdateClaimsRequestParam body, System.Threading.CancellationToken cancellationToken);

        /// <param name="serviceCaseId">Service case ID</param>
        /// <param name="fileName">Name of the file</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostAddmediafiletoservicecaseAsync(string serviceCaseId, string fileName, FileParameter mediaFile);

        /// <param name="serviceCaseId">Service case ID</param>
        /// <param name="fileName">Name of the file</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostAddmediafiletoservicecaseAsync(string serviceCaseId, string fileName, FileParameter mediaFile, System.Threading.CancellationToken cancellationToken);

        /// <param name="countMediaFiles">Provide the number of to uploading media files to check the user limits, otherwise disabled</param>
        /// <param name="countSnapshotFiles">Provide the number of to uploading snapshot files to check the user limits, otherwise disabled</param>
        /// <param name="includeFilesInCrm">Flag that indicates if media files and snapshots should be included in the email to Crm when a new service case is created</param>
        /// <param name="additionalFilesToAppend">Flag that indicates if additonal media files should be returned in the created service case mail</param>
        /// <param name="returnID">Flag that indicates if service case ID should return</param>
        /// <param name="responseCode">Flag that indicates if response code should return</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAddservicecaseAsync(System.Nullable<double> countMediaFiles, System.Nullable<double> countSnapshotFiles, System.Nullable<bool> includeFilesInCrm, System.Nullable<bool> additionalFilesToAppend, System.Nullable<bool> returnID, System.Nullable<bool> responseCode, ServiceCaseParam body);

        /// <param name="countMediaFiles">Provide the number of to uploading media files to check the user limits, otherwise disabled</param>
        /// <param name="countSnapshotFiles">Provide the number of to uploading snapshot files to check the user limits, otherwise disabled</param>
        /// <param name="includeFilesInCrm">Flag that indicates if media files and snapshots should be included in the email to Crm when a new service case is created</param>
        /// <param name="additionalFilesToAppend">Flag that indicates if additonal media files should be returned in the created service case mail</param>
        /// <param name="returnID">Flag that indicates if service case ID should return</param>
        /// <param name="responseCode">Flag that indicates if response code should return</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAddservicecaseAsync(System.Nullable<double> countMediaFiles, System.Nullable<double> countSnapshotFiles, System.Nullable<bool> includeFilesInCrm, System.Nullable<bool> additionalFilesToAppend, System.Nullable<bool> returnID, System.Nullable<bool> responseCode, ServiceCaseParam body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ServiceCase>> GetGetservicecasesAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ServiceCase>> GetGetservicecasesAsync(System.Threading.CancellationToken cancellationToken);

        /// <param name="serviceCaseId">Service case ID</param>
        /// <param name="fileName">Name of the file</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostAddsnapshottoservicecaseAsync(string serviceCaseId, string fileName, FileParameter snapshot);

        /// <param name="serviceCaseId">Service case ID</param>
        /// <param name="fileName">Name of the file</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostAddsnapshottoservicecaseAsync(string serviceCaseId, string fileName, FileParameter snapshot, System.Threading.CancellationToken cancellationToken);

        /// <param name="serviceCaseId">ID of the service case</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ServiceCase> GetGetservicecaseAsync(string serviceCaseId);

        /// <param name="serviceCaseId">ID of the service case</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ServiceCase> GetGetservicecaseAsync(string serviceCaseId, System.Threading.CancellationToken cancellationToken);

        /// <param name="serviceCaseId">ID of the service case</param>
        /// <param name="body">Service case parameters</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PatchUpdateservicecaseAsync(string serviceCaseId, ServiceCaseCrmParam body);

        /// <param name="serviceCaseId">ID of the service case</param>
        /// <param name="body">Service case parameters</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PatchUpdateservicecaseAsync(string serviceCaseId, ServiceCaseCrmParam body, System.Threading.CancellationToken cancellationToken);

        /// <param name="caseNumber">Case number to find the service case</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ServiceCase> GetGetservicecasebycasenumberAsync(string caseNumber);

        /// <param name="caseNumber">Case number to find the service case</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ServiceCase> GetGetservicecasebycasenumberAsync(string caseNumber, System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Device to add</param>
        /// <param name="returnID">If true, API will return the device ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAdddeviceAsync(DeviceParam body, System.Nullable<bool> returnID);

        /// <param name="body">Device to add</param>
        /// <param name="returnID">If true, API will return the device ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAdddeviceAsync(DeviceParam body, System.Nullable<bool> returnID, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Device>> GetGetdevicesAsync(string serialno);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Device>> GetGetdevicesAsync(string serialno, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task HeadExistsdeviceAsync(string serialno, string deviceid);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task HeadExistsdeviceAsync(string serialno, string deviceid, System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Geo position to locate</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<GeoLocation> PostMapgeopositionsAsync(string body);

        /// <param name="body">Geo position to locate</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<GeoLocation> PostMapgeopositionsAsync(string body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostUsergeopositionsAsync(UploadGeoLocationParam body);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostUsergeopositionsAsync(UploadGeoLocationParam body, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Note>> GetGetnotesfordeviceAsync(string deviceId);

        /// <param name="deviceId">ID of the device that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Note>> GetGetnotesfordeviceAsync(string deviceId, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device</param>
        /// <param name="body">Notes to update</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Note> PostAddnotetodeviceAsync(string deviceId, Message body);

        /// <param name="deviceId">ID of the device</param>
        /// <param name="body">Notes to update</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Note> PostAddnotetodeviceAsync(string deviceId, Message body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletenotefromdeviceAsync(string deviceId, string noteId);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletenotefromdeviceAsync(string deviceId, string noteId, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> GetGetkksAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> GetGetkksAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> GetGetSerialNumbersAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> GetGetSerialNumbersAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> GetGetmanufacturesAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> GetGetmanufacturesAsync(System.Threading.CancellationToken cancellationToken);

        /// <param name="snapshotId">ID of the snapshot to download</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> GetGetsnapshotdownloadurlAsync(string snapshotId);

        /// <param name="snapshotId">ID of the snapshot to download</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> GetGetsnapshotdownloadurlAsync(string snapshotId, System.Threading.CancellationToken cancellationToken);

        /// <param name="serialNumber">Serial Number of the device</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ProductInfo> GetGetproductinfoAsync(string serialNumber);

        /// <param name="serialNumber">Serial Number of the device</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ProductInfo> GetGetproductinfoAsync(string serialNumber, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="serviceCaseId">ID of the service case to which the snapshot should be added. If empty, the system will find the right service case based on the file date.</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PutUploadfileresumableAsync(double content_Length, string content_Range, string deviceId, string serviceCaseId, string fileName, string fileId, FileParameter @file);

        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="serviceCaseId">ID of the service case to which the snapshot should be added. If empty, the system will find the right service case based on the file date.</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PutUploadfileresumableAsync(double content_Length, string content_Range, string deviceId, string serviceCaseId, string fileName, string fileId, FileParameter @file, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="serviceCaseId">ID of the service case to which the snapshot should be added. If empty, the system will find the right service case based on the file date.</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse1> PostUploadfileAsync(string deviceId, string serviceCaseId, string fileName, System.Nullable<bool> resumable, FileParameter @file);

        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="serviceCaseId">ID of the service case to which the snapshot should be added. If empty, the system will find the right service case based on the file date.</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse1> PostUploadfileAsync(string deviceId, string serviceCaseId, string fileName, System.Nullable<bool> resumable, FileParameter @file, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device</param>
        /// <param name="fileName">Name of the file</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MediaFileRef> PostAddmediafileAsync(string deviceId, string fileName, System.Nullable<bool> resumable, FileParameter mediaFile);

        /// <param name="deviceId">ID of the device</param>
        /// <param name="fileName">Name of the file</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MediaFileRef> PostAddmediafileAsync(string deviceId, string fileName, System.Nullable<bool> resumable, FileParameter mediaFile, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PutAddmediafileresumableAsync(string deviceId, string fileName, string mediaFileId, double content_Length, string content_Range, FileParameter mediaFile);

        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PutAddmediafileresumableAsync(string deviceId, string fileName, string mediaFileId, double content_Length, string content_Range, FileParameter mediaFile, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device</param>
        /// <param name="mediaFileId">ID of the file to delete</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletemediafileAsync(string deviceId, string mediaFileId);

        /// <param name="deviceId">ID of the device</param>
        /// <param name="mediaFileId">ID of the file to delete</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletemediafileAsync(string deviceId, string mediaFileId, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Snapshot>> GetGetsnapshotsAsync(string deviceId);

        /// <param name="deviceId">ID of the device</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Snapshot>> GetGetsnapshotsAsync(string deviceId, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <param name="lang">A language code in the form &lt;language&gt;-&lt;region&gt; (like en-UK or DE-de). This is used when reading the file content if the version of the sharing tool is not known, because otherwise it could be a timestamp issue.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PostAddsnapshotAsync(string deviceId, string fileName, string lang, System.Nullable<bool> resumable, FileParameter snapshot);

        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <param name="lang">A language code in the form &lt;language&gt;-&lt;region&gt; (like en-UK or DE-de). This is used when reading the file content if the version of the sharing tool is not known, because otherwise it could be a timestamp issue.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PostAddsnapshotAsync(string deviceId, string fileName, string lang, System.Nullable<bool> resumable, FileParameter snapshot, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PutAddsnapshotresumableAsync(string deviceId, string fileName, string snapshotId, double content_Length, string content_Range, FileParameter snapshot);

        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PutAddsnapshotresumableAsync(string deviceId, string fileName, string snapshotId, double content_Length, string content_Range, FileParameter snapshot, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostUpdatesnapshotAsync(string deviceId);

        /// <param name="deviceId">ID of the device</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostUpdatesnapshotAsync(string deviceId, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">Device ID that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ServiceCase>> GetGetservicecasesfordeviceAsync(string deviceId);

        /// <param name="deviceId">Device ID that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ServiceCase>> GetGetservicecasesfordeviceAsync(string deviceId, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task HeadExistsgroupAsync(string name);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task HeadExistsgroupAsync(string name, System.Threading.CancellationToken cancellationToken);

        /// <param name="name">Name of the group</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Group>> GetGetgroupsAsync(string name);

        /// <param name="name">Name of the group</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Group>> GetGetgroupsAsync(string name, System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Group to create or update</param>
        /// <param name="returnID">If true, API will return the group ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAddorupdategroupsAsync(GroupParam body, System.Nullable<bool> returnID);

        /// <param name="body">Group to create or update</param>
        /// <param name="returnID">If true, API will return the group ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAddorupdategroupsAsync(GroupParam body, System.Nullable<bool> returnID, System.Threading.CancellationToken cancellationToken);

        /// <param name="serialNumber">serial number of machine or part to get from the portal</param>
        /// <param name="code">document code of l2p document if empty all documents will be transmitted</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<AvailableDocuments> GetGetavailabledocumentsAsync(string serialNumber, string code);

        /// <param name="serialNumber">serial number of machine or part to get from the portal</param>
        /// <param name="code">document code of l2p document if empty all documents will be transmitted</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<AvailableDocuments> GetGetavailabledocumentsAsync(string serialNumber, string code, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Moveasset>> GetGetmoveassetsrequestsAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Moveasset>> GetGetmoveassetsrequestsAsync(System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Device> GetGetdevicedetailsAsync(string deviceId);

        /// <param name="deviceId">ID of the device that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Device> GetGetdevicedetailsAsync(string deviceId, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device to update</param>
        /// <param name="body">Object which contain updated properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Device> PatchUpdatedeviceAsync(string deviceId, UpdateDeviceParam body);

        /// <param name="deviceId">ID of the device to update</param>
        /// <param name="body">Object which contain updated properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Device> PatchUpdatedeviceAsync(string deviceId, UpdateDeviceParam body, System.Threading.CancellationToken cancellationToken);

        /// <param name="deviceId">ID of the device to delete</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletedeviceAsync(string deviceId);

        /// <param name="deviceId">ID of the device to delete</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletedeviceAsync(string deviceId, System.Threading.CancellationToken cancellationToken);

        /// <param name="document">token code for download link</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> GetGetdocumentAsync(string document);

        /// <param name="document">token code for download link</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> GetGetdocumentAsync(string document, System.Threading.CancellationToken cancellationToken);

        /// <param name="mediaFileId">ID of the media file to download</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> GetGetmediafilesdownloadurlAsync(string mediaFileId);

        /// <param name="mediaFileId">ID of the media file to download</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> GetGetmediafilesdownloadurlAsync(string mediaFileId, System.Threading.CancellationToken cancellationToken);

        /// <param name="groupId">ID of the group that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Group> GetGetgroupAsync(string groupId);

        /// <param name="groupId">ID of the group that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Group> GetGetgroupAsync(string groupId, System.Threading.CancellationToken cancellationToken);

        /// <param name="groupId">ID of the group to delete</param>
        /// <param name="recursive">If true, subgroups will be deleted as well</param>
        /// <param name="deleteDevices">If true, devices of the group will be deleted as well. Otherwise they are moved to "My device" group. Only valid when recursive is true, otherwise devices are always moved.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletegroupAsync(string groupId, System.Nullable<bool> recursive, System.Nullable<bool> deleteDevices);

        /// <param name="groupId">ID of the group to delete</param>
        /// <param name="recursive">If true, subgroups will be deleted as well</param>
        /// <param name="deleteDevices">If true, devices of the group will be deleted as well. Otherwise they are moved to "My device" group. Only valid when recursive is true, otherwise devices are always moved.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletegroupAsync(string groupId, System.Nullable<bool> recursive, System.Nullable<bool> deleteDevices, System.Threading.CancellationToken cancellationToken);

        /// <param name="fileName">Name of the file to upload.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PutAddsnapshotresumablewithoutdeviceAsync(string fileName, string snapshotId, double content_Length, string content_Range, FileParameter mediaFile);

        /// <param name="fileName">Name of the file to upload.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PutAddsnapshotresumablewithoutdeviceAsync(string fileName, string snapshotId, double content_Length, string content_Range, FileParameter mediaFile, System.Threading.CancellationToken cancellationToken);

        /// <param name="fileName">Name of the file to upload.</param>
        /// <param name="groupIdToAddTo">ID of the group to which the snapshot should be add. If <see cref="T:System.Guid"/> is empty, the file information will be stored in the group "My devices".</param>
        /// <param name="lang">A language code in the form &lt;language&gt;-&lt;region&gt; (like en-UK or DE-de). This is used when reading the file content if the version of the sharing tool is not known, because otherwise it could be a timestamp issue.</param>
        /// <param name="resumable">Flag that indicates the file should be uploaded by token resumable in blocks of 4 MB minimum, otherwise the while file (limit 125 MB) will ne uploaded at once</param>
        /// <param name="responseCode">Flag that indicates if response code should return</param>
        /// <param name="useSnapshotKks">Flag that indicates if kks should be used for devices which serial is unknown</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PostAddsnapshotwithoutdeviceAsync(string fileName, string groupIdToAddTo, string lang, System.Nullable<bool> resumable, System.Nullable<bool> responseCode, System.Nullable<bool> useSnapshotKks, FileParameter mediaFile);

        /// <param name="fileName">Name of the file to upload.</param>
        /// <param name="groupIdToAddTo">ID of the group to which the snapshot should be add. If <see cref="T:System.Guid"/> is empty, the file information will be stored in the group "My devices".</param>
        /// <param name="lang">A language code in the form &lt;language&gt;-&lt;region&gt; (like en-UK or DE-de). This is used when reading the file content if the version of the sharing tool is not known, because otherwise it could be a timestamp issue.</param>
        /// <param name="resumable">Flag that indicates the file should be uploaded by token resumable in blocks of 4 MB minimum, otherwise the while file (limit 125 MB) will ne uploaded at once</param>
        /// <param name="responseCode">Flag that indicates if response code should return</param>
        /// <param name="useSnapshotKks">Flag that indicates if kks should be used for devices which serial is unknown</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PostAddsnapshotwithoutdeviceAsync(string fileName, string groupIdToAddTo, string lang, System.Nullable<bool> resumable, System.Nullable<bool> responseCode, System.Nullable<bool> useSnapshotKks, FileParameter mediaFile, System.Threading.CancellationToken cancellationToken);

        /// <param name="moveAssetsRequestId">ID of the move asset request</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeclinemoveassetsrequestAsync(string moveAssetsRequestId);

        /// <param name="moveAssetsRequestId">ID of the move asset request</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeclinemoveassetsrequestAsync(string moveAssetsRequestId, System.Threading.CancellationToken cancellationToken);

        /// <param name="moveAssetsRequestId">ID of the move asset request</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetAcceptmoveassetsrequestAsync(string moveAssetsRequestId);

        /// <param name="moveAssetsRequestId">ID of the move asset request</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetAcceptmoveassetsrequestAsync(string moveAssetsRequestId, System.Threading.CancellationToken cancellationToken);

        /// <param name="groupId">ID of the group</param>
        /// <param name="receiver">Email address of the receiving user. If the user is not registered yet, an email will be send to the user.</param>
        /// <param name="includeFiles">If true, files will be copied too</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostCreatemovegrouprequestAsync(string groupId, string receiver, bool includeFiles);

        /// <param name="groupId">ID of the group</param>
        /// <param name="receiver">Email address of the receiving user. If the user is not registered yet, an email will be send to the user.</param>
        /// <param name="includeFiles">If true, files will be copied too</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostCreatemovegrouprequestAsync(string groupId, string receiver, bool includeFiles, System.Threading.CancellationToken cancellationToken);

        /// <param name="groupId">ID of the group</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostCreatesharegrouprequestAsync(string groupId, string receiver, string permission);

        /// <param name="groupId">ID of the group</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostCreatesharegrouprequestAsync(string groupId, string receiver, string permission, System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Object which contain properties which should be updated</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<User> PatchUpdateloggedinuserpropertiesAsync(UserParam body);

        /// <param name="body">Object which contain properties which should be updated</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<User> PatchUpdateloggedinuserpropertiesAsync(UserParam body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<User> GetGetloggedinuserinfoAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<User> GetGetloggedinuserinfoAsync(System.Threading.CancellationToken cancellationToken);

        /// <param name="delete_token">Token for deleting the user which was received from the email.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeleteUserAsync(string delete_token);

        /// <param name="delete_token">Token for deleting the user which was received from the email.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeleteUserAsync(string delete_token, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UserDeleteToken> GetDeleteTokenAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UserDeleteToken> GetDeleteTokenAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetResendverificationmailAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetResendverificationmailAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UserTermsInfo> GetAccepttermsofuseAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UserTermsInfo> GetAccepttermsofuseAsync(System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Object containing the paramemeters of the users privacy consent</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PatchAccepttermsofuseAsync(UserTermsParam body);

        /// <param name="body">Object containing the paramemeters of the users privacy consent</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PatchAccepttermsofuseAsync(UserTermsParam body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UserLimits> GetGetlimitsforuserAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UserLimits> GetGetlimitsforuserAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<double> GetGetdevicecountforuserAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<double> GetGetdevicecountforuserAsync(System.Threading.CancellationToken cancellationToken);

        /// <param name="userMail">mail of the user</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<B2CUser> GetUserbyMailAsync(string userMail);

        /// <param name="userMail">mail of the user</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<B2CUser> GetUserbyMailAsync(string userMail, System.Threading.CancellationToken cancellationToken);

        /// <param name="userId">id of the user</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> GetResetPasswordAsync(string userId);

        /// <param name="userId">id of the user</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> GetResetPasswordAsync(string userId, System.Threading.CancellationToken cancellationToken);

        /// <param name="userId">id of the user</param>
        /// <param name="body">Object which contain updated properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<B2CUser> PatchUpdateUserAsync(string userId, UpdateUserParam body);

        /// <param name="userId">id of the user</param>
        /// <param name="body">Object which contain updated properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<B2CUser> PatchUpdateUserAsync(string userId, UpdateUserParam body, System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Object which contains password parameters</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostChangeloggedinuserpasswordAsync(ChangePasswordParam body);

        /// <param name="body">Object which contains password parameters</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostChangeloggedinuserpasswordAsync(ChangePasswordParam body, System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Object which contain user properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<User> PostCreatenewuserunregisteredAsync(CreateUserParam body);

        /// <param name="body">Object which contain user properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<User> PostCreatenewuserunregisteredAsync(CreateUserParam body, System.Threading.CancellationToken cancellationToken);

        /// <param name="validationToken">token of the user</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetVerifyuserAsync(string validationToken);

        /// <param name="validationToken">token of the user</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetVerifyuserAsync(string validationToken, System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Object which contain user properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostSendresetpasswordmailanonymousAsync(ResetUserPasswordRequestParam body);

        /// <param name="body">Object which contain user properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostSendresetpasswordmailanonymousAsync(ResetUserPasswordRequestParam body, System.Threading.CancellationToken cancellationToken);

        /// <param name="parentGroupId">ID of the parent group to which all returned devices should belong to.</param>
        /// <param name="recursive">If true, devices of child groups to <see cref="T:System.Guid"/> of the given parent group are also returned.</param>
        /// <param name="customerRecommendation">Special flag for customer recommendations. Can be submitted with recursive and parentGroupId</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Device>> GetGetdevicesforgroupAsync(string parentGroupId, System.Nullable<bool> recursive, System.Nullable<bool> customerRecommendation);

        /// <param name="parentGroupId">ID of the parent group to which all returned devices should belong to.</param>
        /// <param name="recursive">If true, devices of child groups to <see cref="T:System.Guid"/> of the given parent group are also returned.</param>
        /// <param name="customerRecommendation">Special flag for customer recommendations. Can be submitted with recursive and parentGroupId</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Device>> GetGetdevicesforgroupAsync(string parentGroupId, System.Nullable<bool> recursive, System.Nullable<bool> customerRecommendation, System.Threading.CancellationToken cancellationToken);

        /// <param name="serviceCaseId">Id of the service case</param>
        /// <param name="includeFilesToCrm">If true, the service case mail contains media files and snapshots</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostAddservicecasetocrmAsync(string serviceCaseId, System.Nullable<bool> includeFilesToCrm);

        /// <param name="serviceCaseId">Id of the service case</param>
        /// <param name="includeFilesToCrm">If true, the service case mail contains media files and snapshots</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostAddservicecasetocrmAsync(string serviceCaseId, System.Nullable<bool> includeFilesToCrm, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DeviceExcelImport>> GetDeviceexcelimportGetpendingexcelimportsforuserAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DeviceExcelImport>> GetDeviceexcelimportGetpendingexcelimportsforuserAsync(System.Threading.CancellationToken cancellationToken);

        /// <param name="importId">ID of the pending import</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetDeviceexcelimportGetimportprotocolAsync(string importId);

        /// <param name="importId">ID of the pending import</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetDeviceexcelimportGetimportprotocolAsync(string importId, System.Threading.CancellationToken cancellationToken);

        /// <param name="importId">ID of the pending import</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task HeadDeviceexcelimportGetimportprotocolstateAsync(string importId);

        /// <param name="importId">ID of the pending import</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task HeadDeviceexcelimportGetimportprotocolstateAsync(string importId, System.Threading.CancellationToken cancellationToken);

        /// <param name="importId">ID of the pending import</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostDeviceexcelimportReceiveexcelwithdefaultgroupidAsync(string importId, FileParameter excelFile);

        /// <param name="importId">ID of the pending import</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostDeviceexcelimportReceiveexcelwithdefaultgroupidAsync(string importId, FileParameter excelFile, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostDeviceexcelimportReceiveexcelAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostDeviceexcelimportReceiveexcelAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostGeopositionsAsync(UploadGeoLocationParam body);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostGeopositionsAsync(UploadGeoLocationParam body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UserInfo> RoleAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UserInfo> RoleAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SparePart>> GetSparepartgetAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SparePart>> GetSparepartgetAsync(System.Threading.CancellationToken cancellationToken);

        /// <param name="sparepartId">ID of the sparepart</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<SparePart> GetSparepartAsync(string sparepartId);

        /// <param name="sparepartId">ID of the sparepart</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<SparePart> GetSparepartAsync(string sparepartId, System.Threading.CancellationToken cancellationToken);

        /// <param name="sparepartId">ID of the sparepart</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PatchUpadatesparepartAsync(string sparepartId, SparePartParam body);

        /// <param name="sparepartId">ID of the sparepart</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PatchUpadatesparepartAsync(string sparepartId, SparePartParam body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetSparepartaddportalAsync(string productType, string articleNumber, string serialNumber, string valveTag, string description, string token);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetSparepartaddportalAsync(string productType, string articleNumber, string serialNumber, string valveTag, string description, string token, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetSparepartdeleteportalAsync(string productType, string articleNumber, string serialNumber, string token);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetSparepartdeleteportalAsync(string productType, string articleNumber, string serialNumber, string token, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostSparepartdeleteAsync(string productType, string articleNumber, string serialNumber);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostSparepartdeleteAsync(string productType, string articleNumber, string serialNumber, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostSparepartorderAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostSparepartorderAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SparePartOrdered>> GetSparepartgetorderedAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SparePartOrdered>> GetSparepartgetorderedAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostSparepartmodifyorderedAsync(string productType, string articleNumber, string serialNumber, SparePartParam body);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostSparepartmodifyorderedAsync(string productType, string articleNumber, string serialNumber, SparePartParam body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostSparepartdeleteorderedAsync(string productType, string articleNumber, string serialNumber);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PostSparepartdeleteorderedAsync(string productType, string articleNumber, string serialNumber, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SharedGroup>> GetGetsharedgrouprequestsAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SharedGroup>> GetGetsharedgrouprequestsAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeclinesharedgrouprequestAsync(string shareGroupRequestId);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeclinesharedgrouprequestAsync(string shareGroupRequestId, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetAcceptsharedgrouprequestAsync(string shareGroupRequestId);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetAcceptsharedgrouprequestAsync(string shareGroupRequestId, System.Threading.CancellationToken cancellationToken);

        /// <param name="name">Name of the group</param>
        /// <param name="recursive">If true, subgroups also are shared within the requested group</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Group>> GetGetsharedgroupsAsync(string name, System.Nullable<bool> recursive);

        /// <param name="name">Name of the group</param>
        /// <param name="recursive">If true, subgroups also are shared within the requested group</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Group>> GetGetsharedgroupsAsync(string name, System.Nullable<bool> recursive, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task HeadExistssharedgroupAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task HeadExistssharedgroupAsync(System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">ID of the shared group</param>
        /// <param name="groupId">ID of the group that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Group>> GetGetsharedsubgroupsAsync(string sharedGroupId, string groupId);

        /// <param name="sharedGroupId">ID of the shared group</param>
        /// <param name="groupId">ID of the group that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Group>> GetGetsharedsubgroupsAsync(string sharedGroupId, string groupId, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="parentGroupId">ID of the parent group to which all returned devices should belong to.</param>
        /// <param name="recursive">If true, devices of child groups to <see cref="T:System.Guid"/> of the given parent group are also returned.</param>
        /// <param name="customerRecommendation">Special flag for customer recommendations. Can be submitted with recursive and parentGroupId</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Device>> GetGetdevicesforsharedgroupAsync(string sharedGroupId, string parentGroupId, System.Nullable<bool> recursive, System.Nullable<bool> customerRecommendation);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="parentGroupId">ID of the parent group to which all returned devices should belong to.</param>
        /// <param name="recursive">If true, devices of child groups to <see cref="T:System.Guid"/> of the given parent group are also returned.</param>
        /// <param name="customerRecommendation">Special flag for customer recommendations. Can be submitted with recursive and parentGroupId</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Device>> GetGetdevicesforsharedgroupAsync(string sharedGroupId, string parentGroupId, System.Nullable<bool> recursive, System.Nullable<bool> customerRecommendation, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device which should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Device> GetGetdevicedetailsforsharedgroupAsync(string sharedGroupId, string deviceId);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device which should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Device> GetGetdevicedetailsforsharedgroupAsync(string sharedGroupId, string deviceId, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device to update</param>
        /// <param name="body">Object which contain updated properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Device> PatchUpdatedeviceforsharedgroupAsync(string sharedGroupId, string deviceId, UpdateDeviceParam body);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device to update</param>
        /// <param name="body">Object which contain updated properties</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Device> PatchUpdatedeviceforsharedgroupAsync(string sharedGroupId, string deviceId, UpdateDeviceParam body, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device to delete</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletedeviceforsharedgroupAsync(string sharedGroupId, string deviceId);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device to delete</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletedeviceforsharedgroupAsync(string sharedGroupId, string deviceId, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">Device ID that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ServiceCase>> GetGetservicecasesfordeviceofsharedgroupAsync(string sharedGroupId, string deviceId);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">Device ID that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ServiceCase>> GetGetservicecasesfordeviceofsharedgroupAsync(string sharedGroupId, string deviceId, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Snapshot>> GetGetsnapshotsforsharedgroupAsync(string sharedGroupId, string deviceId);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Snapshot>> GetGetsnapshotsforsharedgroupAsync(string sharedGroupId, string deviceId, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <param name="lang">A language code in the form &lt;language&gt;-&lt;region&gt; (like en-UK or DE-de). This is used when reading the file content if the version of the sharing tool is not known, because otherwise it could be a timestamp issue.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PostAddsnapshotforsharedgroupAsync(string sharedGroupId, string deviceId, string fileName, string lang, System.Nullable<bool> resumable, FileParameter snapshot);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device to which the snapshot should be added. If empty, the file information will be stored in the group "My devices".</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <param name="lang">A language code in the form &lt;language&gt;-&lt;region&gt; (like en-UK or DE-de). This is used when reading the file content if the version of the sharing tool is not known, because otherwise it could be a timestamp issue.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PostAddsnapshotforsharedgroupAsync(string sharedGroupId, string deviceId, string fileName, string lang, System.Nullable<bool> resumable, FileParameter snapshot, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> GetGetkksforsharedgroupAsync(string sharedGroupId);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> GetGetkksforsharedgroupAsync(string sharedGroupId, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> GetGetmanufacturesforsharedgroupAsync(string sharedGroupId);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> GetGetmanufacturesforsharedgroupAsync(string sharedGroupId, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Note>> GetGetnotesforsharedgroupdeviceAsync(string sharedGroupId, string deviceId);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device that should be returned</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Note>> GetGetnotesforsharedgroupdeviceAsync(string sharedGroupId, string deviceId, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device</param>
        /// <param name="body">Notes to update</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Note> PostAddnotetodeviceforsharedgroupAsync(string sharedGroupId, string deviceId, Message body);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device</param>
        /// <param name="body">Notes to update</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Note> PostAddnotetodeviceforsharedgroupAsync(string sharedGroupId, string deviceId, Message body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SharedGroupActivity>> GetGetsharedgroupsactivityAsync();

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SharedGroupActivity>> GetGetsharedgroupsactivityAsync(System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Device to add</param>
        /// <param name="returnID">If true, API will return the device ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAdddeviceforsharedgroupAsync(DeviceParam body, string sharedGroupId, System.Nullable<bool> returnID);

        /// <param name="body">Device to add</param>
        /// <param name="returnID">If true, API will return the device ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAdddeviceforsharedgroupAsync(DeviceParam body, string sharedGroupId, System.Nullable<bool> returnID, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <param name="groupIdToAddTo">ID of the group to which the snapshot should be add. If <see cref="T:System.Guid"/> is empty, the file information will be stored in the group "My devices".</param>
        /// <param name="lang">A language code in the form &lt;language&gt;-&lt;region&gt; (like en-UK or DE-de). This is used when reading the file content if the version of the sharing tool is not known, because otherwise it could be a timestamp issue.</param>
        /// <param name="resumable">Flag that indicates the file should be uploaded by token resumable in blocks of 4 MB minimum, otherwise the while file (limit 125 MB) will ne uploaded at once</param>
        /// <param name="useSnapshotKks">Flag that indicates if kks should be used for devices which serial is unknown</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PostAddsnapshotwithoutdeviceforsharedgroupAsync(string sharedGroupId, string fileName, string groupIdToAddTo, string lang, System.Nullable<bool> resumable, System.Nullable<bool> useSnapshotKks, FileParameter mediaFile);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="fileName">Name of the file to upload.</param>
        /// <param name="groupIdToAddTo">ID of the group to which the snapshot should be add. If <see cref="T:System.Guid"/> is empty, the file information will be stored in the group "My devices".</param>
        /// <param name="lang">A language code in the form &lt;language&gt;-&lt;region&gt; (like en-UK or DE-de). This is used when reading the file content if the version of the sharing tool is not known, because otherwise it could be a timestamp issue.</param>
        /// <param name="resumable">Flag that indicates the file should be uploaded by token resumable in blocks of 4 MB minimum, otherwise the while file (limit 125 MB) will ne uploaded at once</param>
        /// <param name="useSnapshotKks">Flag that indicates if kks should be used for devices which serial is unknown</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Snapshot> PostAddsnapshotwithoutdeviceforsharedgroupAsync(string sharedGroupId, string fileName, string groupIdToAddTo, string lang, System.Nullable<bool> resumable, System.Nullable<bool> useSnapshotKks, FileParameter mediaFile, System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Group to create or update</param>
        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="returnID">If true, API will return the group ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAddorupdatesharedgroupsAsync(GroupParam body, string sharedGroupId, System.Nullable<bool> returnID);

        /// <param name="body">Group to create or update</param>
        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="returnID">If true, API will return the group ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAddorupdatesharedgroupsAsync(GroupParam body, string sharedGroupId, System.Nullable<bool> returnID, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="groupId">ID of the group to delete</param>
        /// <param name="recursive">If true, subgroups will be deleted as well</param>
        /// <param name="deleteDevices">If true, devices of the group will be deleted as well. Otherwise they are moved to "My device" group. Only valid when recursive is true, otherwise devices are always moved.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletesharedgroupAsync(string sharedGroupId, string groupId, System.Nullable<bool> recursive, System.Nullable<bool> deleteDevices);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="groupId">ID of the group to delete</param>
        /// <param name="recursive">If true, subgroups will be deleted as well</param>
        /// <param name="deleteDevices">If true, devices of the group will be deleted as well. Otherwise they are moved to "My device" group. Only valid when recursive is true, otherwise devices are always moved.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletesharedgroupAsync(string sharedGroupId, string groupId, System.Nullable<bool> recursive, System.Nullable<bool> deleteDevices, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device</param>
        /// <param name="fileName">Name of the file</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MediaFileRef> PostAddmediafileforsharedgroupAsync(string sharedGroupId, string deviceId, string fileName, System.Nullable<bool> resumable, FileParameter mediaFile);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device</param>
        /// <param name="fileName">Name of the file</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MediaFileRef> PostAddmediafileforsharedgroupAsync(string sharedGroupId, string deviceId, string fileName, System.Nullable<bool> resumable, FileParameter mediaFile, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device</param>
        /// <param name="noteId">ID of the note which should be deleted</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletenotefromdeviceforsharedgroupAsync(string sharedGroupId, string deviceId, string noteId);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device</param>
        /// <param name="noteId">ID of the note which should be deleted</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletenotefromdeviceforsharedgroupAsync(string sharedGroupId, string deviceId, string noteId, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device</param>
        /// <param name="mediaFileId">ID of the file to delete</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletemediafileforsharedgroupAsync(string sharedGroupId, string deviceId, string mediaFileId);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="deviceId">ID of the device</param>
        /// <param name="mediaFileId">ID of the file to delete</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeletemediafileforsharedgroupAsync(string sharedGroupId, string deviceId, string mediaFileId, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="countMediaFiles">Provide the number of to uploading media files to check the user limits, otherwise disabled</param>
        /// <param name="countSnapshotFiles">Provide the number of to uploading snapshot files to check the user limits, otherwise disabled</param>
        /// <param name="includeFilesInCrm">Flag that inidcates if media files and snapshots should be included in the email to Crm when a new service case is created</param>
        /// <param name="additionalFilesToAppend">Flag that indicates if additonal media files should be returned in the created service case mail</param>
        /// <param name="returnID">Flag that indicates if service case ID should return</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAddservicecaseforsharedgroupAsync(string sharedGroupId, System.Nullable<double> countMediaFiles, System.Nullable<double> countSnapshotFiles, System.Nullable<bool> includeFilesInCrm, System.Nullable<bool> additionalFilesToAppend, System.Nullable<bool> returnID, ServiceCaseParam body);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <param name="countMediaFiles">Provide the number of to uploading media files to check the user limits, otherwise disabled</param>
        /// <param name="countSnapshotFiles">Provide the number of to uploading snapshot files to check the user limits, otherwise disabled</param>
        /// <param name="includeFilesInCrm">Flag that inidcates if media files and snapshots should be included in the email to Crm when a new service case is created</param>
        /// <param name="additionalFilesToAppend">Flag that indicates if additonal media files should be returned in the created service case mail</param>
        /// <param name="returnID">Flag that indicates if service case ID should return</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostAddservicecaseforsharedgroupAsync(string sharedGroupId, System.Nullable<double> countMediaFiles, System.Nullable<double> countSnapshotFiles, System.Nullable<bool> includeFilesInCrm, System.Nullable<bool> additionalFilesToAppend, System.Nullable<bool> returnID, ServiceCaseParam body, System.Threading.CancellationToken cancellationToken);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostDeviceexcelimportReceiveexcelwithdefaultgroupidforsharedgroupAsync(string sharedGroupId, string defaultGroupId, FileParameter excelFile);

        /// <param name="sharedGroupId">The shared group ID</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> PostDeviceexcelimportReceiveexcelwithdefaultgroupidforsharedgroupAsync(string sharedGroupId, string defaultGroupId, FileParameter excelFile, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceInterval> GetGetMaintenanceForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceInterval> GetGetMaintenanceForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeleteMaintenanceForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeleteMaintenanceForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceIntervalCompleted> GetGetMaintenanceCompletedForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceIntervalCompleted> GetGetMaintenanceCompletedForSharedGroupByDeviceSerialNumberAsync(string sharedGroupId, string serialNumber, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceInterval> GetGetMaintenanceByDeviceSerialNumberAsync(string serialNumber);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceInterval> GetGetMaintenanceByDeviceSerialNumberAsync(string serialNumber, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeleteMaintenanceByDeviceSerialNumberAsync(string serialNumber);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteDeleteMaintenanceByDeviceSerialNumberAsync(string serialNumber, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceIntervalCompleted> GetGetMaintenanceCompletedByDeviceSerialNumberAsync(string serialNumber);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceIntervalCompleted> GetGetMaintenanceCompletedByDeviceSerialNumberAsync(string serialNumber, System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Object that should be added or updated</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PutAddupdatemaintenancetodeviceAsync(MaintenanceInterval body);

        /// <param name="body">Object that should be added or updated</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task PutAddupdatemaintenancetodeviceAsync(MaintenanceInterval body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetCheckMaintenanceIntervalExistsByDeviceSerialNumberAsync(string serialNumber);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetCheckMaintenanceIntervalExistsByDeviceSerialNumberAsync(string serialNumber, System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Object that should be added or updated</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceInterval> PostPostMaintenanceToDeviceManuallyAsync(MaintenanceIntervalCreationModel body);

        /// <param name="body">Object that should be added or updated</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceInterval> PostPostMaintenanceToDeviceManuallyAsync(MaintenanceIntervalCreationModel body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceSnapshotResponse> PostPostMaintenanceToDeviceBySnapShotAsync(MaintenanceSnapshotCreationModel maintenanceSnapshotCreationModel, FileParameter snapshot);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceSnapshotResponse> PostPostMaintenanceToDeviceBySnapShotAsync(MaintenanceSnapshotCreationModel maintenanceSnapshotCreationModel, FileParameter snapshot, System.Threading.CancellationToken cancellationToken);

        /// <param name="body">Object that should be added or updated</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceInterval> PutAddUpdateMaintenanceForSharedGroupAsync(string sharedGroupId, MaintenanceInterval body);

        /// <param name="body">Object that should be added or updated</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<MaintenanceInterval> PutAddUpdateMaintenanceForSharedGroupAsync(string sharedGroupId, MaintenanceInterval body, System.Threading.CancellationToken cancellationToken);
    }
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  612
#pragma warning restore 1573
#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
