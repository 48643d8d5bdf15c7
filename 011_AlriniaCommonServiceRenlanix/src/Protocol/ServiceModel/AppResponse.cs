/*
 * Reply types for individual operations, each adding its result fields to AppResponse or
 * AppDataObjectResponse. Several command replies share one Status field through
 * AppResponseMoveCommand. The raw value replies extend the text value replies with byte arrays,
 * and the list, batch and file replies carry cancellation flags. Only the folder listing reply
 * overrides UpdateFrom, which copies the other reply's listing before merging its error.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Protocol.ServiceModel
{
    public class AppResponseCheckCommunication : AppResponse
    {
        public int TestResult { get; set; }
    }
    
    public class AppResponseCloseCommand : AppResponseMoveCommand
    {
    }

    public class AppResponseCommand : AppResponse
    {
    }
    
    /// <summary>
    /// Carries the same fields as the other data object replies and adds none.
    /// </summary>
    public class AppResponseCommandoParameter : AppDataObjectResponse
    {
    }

    public class AppResponseConnected : AppResponse
    {
    }

    public class AppResponseCreateDirectory : AppResponse
    {
        public string Path { get; set; }
        public DateTime LastModified { get; set; }
        public uint Attributes { get; set; }
        public string ErrorDetails { get; set; }
    }

    public class AppResponseDeleteDirectory : AppResponse
    {
        public string Path { get; set; }
        public string ErrorDetails { get; set; }
    }

    public class AppResponseDeleteFile : AppResponse
    {
        public string Path { get; set; }
        public string ErrorDetails { get; set; }
    }
    
    public class AppResponseDeviceFound : AppResponse
    {
        public string DeviceAddress { get; set; }
        public string DeviceName { get; set; }
    }

    public class AppResponseDisconnected : AppResponse
    {
    }

    public class AppResponseDiscoveryStarted : AppResponse
    {
    }

    public class AppResponseDiscoveryStopped : AppResponse
    {
    }
    /// <summary>
    /// DirectoryInfo here is the type from the Utils module, not System.IO.DirectoryInfo.
    /// </summary>
    public class AppResponseGetFolderListining : AppResponse
    {
        public string Path { get; set; }
        public bool IsRecursive { get; set; }
        public Client.Modules.Utils.Common.Logic.Directories.DirectoryInfo DirectoryInfo { get; set; }
        public bool Exist { get; set; }
        public int DirDepth { get; set; }
        public int NumberOfDirectories { get; set; }
        public int NumberOfFiles { get; set; }
        public int TotalSize { get; set; }

        /// <summary>
        /// Copies every listing field from a reply of the same type, then lets the base merge the
        /// error state. The copy overwrites values already here, even when the other reply had an
        /// error.
        /// </summary>
        public override void UpdateFrom(AppResponse response)
        {
            var newResponse = response as AppResponseGetFolderListining;
            // Any other reply type, including null, is ignored entirely, so its error state is not
            // merged either.
            if (newResponse == null)
                return;
            NumberOfFiles = newResponse.NumberOfFiles;
            NumberOfDirectories = newResponse.NumberOfDirectories;
            TotalSize = newResponse.TotalSize;
            DirDepth = newResponse.DirDepth;
            Exist = newResponse.Exist;
            Path = newResponse.Path;
            IsRecursive = newResponse.IsRecursive;
            DirectoryInfo = newResponse.DirectoryInfo;
            
            base.UpdateFrom(response);
        }
    }
    

    public class AppResponseGetRemoteControlCommand : AppResponseMoveCommand
    {
    }
    

    /// <summary>
    /// Shared base for the open, close, stop, reset and remote control command replies; each of
    /// them reports its outcome in the single Status field.
    /// </summary>
    public class AppResponseMoveCommand : AppResponse
    {
        public int Status { get; set; }
    }

    public class AppResponseOpenCommand : AppResponseMoveCommand
    {
    }

    public class AppResponseProcessImages : AppResponse
    {
        public long Counter { get; set; }
    }

    public class AppResponseReadDataObject : AppDataObjectResponse
    {
        public string Value { get; set; }
    }

    public class AppResponseReadDataObjectHeader : AppResponse
    {
        public Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType DataObectType { get; set; }
        public int DataDefinitionVersionLow { get; set; }
        public int DataDefinitionVersionHigh { get; set; }
        public int DataObectsCount { get; set; }
    }
    
    /// <summary>
    /// Holds the raw items of a list read, one DataObjectItemRaw per object, with a flag for a
    /// cancelled read.
    /// </summary>
    public class AppResponseReadDataObjectList : AppResponse
    {
        
        public System.Collections.Generic.List<DataObjectItemRaw> DataObjectItems {get; set;}
        public bool IsCanceled { get; set; }
    }//class
    
    /// <summary>
    /// Adds the value as bytes next to the text Value inherited from the read reply.
    /// </summary>
    public class AppResponseReadDataObjectRawValue : AppResponseReadDataObject
    {
        public byte[] RawValue { get; set; }
    }

    /// <summary>
    /// Batch read result: the objects read, the ids listed as missing, how many were requested, and
    /// whether the batch was cancelled.
    /// </summary>
    public class AppResponseReadDataObjects : AppResponse
    {
        public System.Collections.Generic.IEnumerable<Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix> DataObjects { get; set; }
        public System.Collections.Generic.IEnumerable<string> MissingDataObjects { get; set; }
        public int RequestCount { get; set; }
        public bool IsCanceled { get; set; }
    }

    public class AppResponseReadDeviceValues : AppResponse
    {
        public Services.DeviceInfo.DeviceValues DeviceValues { get; set; }
    }

    /// <summary>
    /// Spellings differ between replies. The file replies use IsCancelled, while the data object
    /// list and batch replies use IsCanceled, so code that checks cancellation must use each type's
    /// own name.
    /// </summary>
    public class AppResponseReadFile : AppResponse
    {
        public string Path { get; set; }
        public string Name { get; set; }
        public byte[] Data { get; set; }
        public long Size { get; set; }
        public DateTime LastModified { get; set; }
        public uint Attributes { get; set; }
        public bool IsCancelled { get; set; }
    }

    public class AppResponseReadFileCrc : AppResponse
    {
        public string Path { get; set; }

        public uint Checksum { get; set; }
        public bool IsSupported { get; set; }
    }
    
    /// <summary>
    /// Holds the files read under one Path as a dictionary from string keys to byte arrays.
    /// </summary>
    public class AppResponseReadFiles : AppResponse
    {
        public string Path { get; set; }
        public System.Collections.Generic.Dictionary<string, byte[]> FilesData { get; set; }
        public bool IsCancelled { get; set; }
    }

    public class AppResponseReadProtocolVersion : AppResponse
    {
        public string Version { get; set; }
    }

    public class AppResponseReadRtc : AppResponse 
    {
        public DateTime RtcValue { get; set; }
    }

    public class AppResponseReleaseRemoteControlCommand : AppResponseMoveCommand
    {
    }
    

    public class AppResponseResetCommand : AppResponseMoveCommand
    {
    }


    public class AppResponseSimulation : AppResponse
    {
    }

    public class AppResponseStartMonitoring: AppDataObjectResponse
    {
    }

    public class AppResponseStopCommand : AppResponseMoveCommand
    {
    }

    public class AppResponseStopMonitoring : AppDataObjectResponse
    {
    }

    /// <summary>
    /// Like the raw read reply, this adds the value bytes, and it also carries a Status byte.
    /// </summary>
    public class AppResponseUpdateDataObjectRawValue : AppResponseReadDataObject
    {
        public byte[] RawValue { get; set; }
        public byte Status { get; set; }
    }

    public class AppResponseUserLevel : AppResponse
    {
        public byte UserLevel { get; set; }
    }


    public class AppResponseWriteDataObject : AppDataObjectResponse
    {
        public string Value {get ; set; }
        public byte SavedUserLevel { get; set; }
    }

    public class AppResponseWriteDataObjectRawValue : AppResponseWriteDataObject
    {
        public byte[] RawValue { get; set; }
    }

    /// <summary>
    /// Batch write result for one object type. ErrorDataObjects lists the objects reported with
    /// errors.
    /// </summary>
    public class AppResponseWriteDataObjects : AppResponse
    {
        public Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType DataObjectType { get; set; }
        public System.Collections.Generic.List<Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix> ErrorDataObjects { get; set; }
        public byte SavedUserlevel { get; set; }
        public bool IsCanceled { get; set; }
    }

    public class AppResponseWriteFile : AppResponse
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public long Size { get; set; }
        public DateTime LastModified { get; set; }
        public uint Attributes { get; set; }
        public bool IsCancelled { get; set; }
    }
}
