/*
 * Converts devices between the API data contracts and the app's CloudDevice model through
 * extension methods: an API Device becomes a CloudDevice when reading, and a CloudDevice becomes a
 * DeviceParam or UpdateDeviceParam for create and update requests. Media file references become
 * CloudMediaFile objects holding only id, name and type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.V2.Mapper
{
  public static class DeviceMapper
  {
    public static CloudDevice Map(this Device device)
    {
      // Nullable flags become false when absent through GetValueOrDefault, and the KPI, snapshot
      // and media file collections are copied into new lists with ToList, which throws if a source
      // collection is null.
      return new CloudDevice()
      {
        Id = device.Id,
        Name = device.Name,
        InventoryNumber = device.InventoryNumber,
        SerialNumber = device.SerialNumber,
        Type = device.Type,
        Product = device.Product,
        Manufacturer = device.Manufacturer,
        Kks = device.Kks,
        OwnerId = device.OwnerId,
        ParentGroupId= device.ParentGroupId,
        IsAlriniaDevice = device.IsAlriniaDevice.GetValueOrDefault(),
        IsLiveDataDevice = device.IsLiveDataDevice.GetValueOrDefault(),
        KpiList = device.KpiList.ToList(),
        SnapshotFiles = device.SnapshotFiles.ToList(),
        MediaFiles = device.MediaFiles.ToList(),
        GeoLocation = device.GeoLocation,
        OverallKpi = device.OverallKpi,
        CreatedAt = device.CreatedAt,
        LastModifiedAt = device.LastModifiedAt,
        HasNewNotes = device.HasNewNotes,
        Recommendation = device.Recommendation,
        MaintenanceInterval = device.MaintenanceInterval,
      };

    }

    /// <summary>
    /// Only the id, name and file type of the reference are copied.
    /// </summary>
    public static CloudMediaFile MapToCloudMediaFile(this MediaFileRef mediaFileRef)
    {
      return new CloudMediaFile() { Id = mediaFileRef.Id, Name = mediaFileRef.Name, FileType = mediaFileRef.FileType };
    }

    public static DeviceParam MapToDeviceParam(this CloudDevice device)
    {
      // Create parameters send UseKksFromSnapshot, which the update mapping leaves out; neither
      // sends Id, OwnerId, timestamps or the read-only lists.
      return new DeviceParam()
      {
        Name = device.Name,
        InventoryNumber = device.InventoryNumber,
        SerialNumber = device.SerialNumber,
        Type = device.Type,
        Product = device.Product,
        Manufacturer = device.Manufacturer,
        Kks = device.Kks,
        ParentGroupId = device.ParentGroupId,
        GeoLocation = device.GeoLocation,
        UseKksFromSnapshot = device.UseKksFromSnapshot
      };
    }

    public static UpdateDeviceParam MapToUpdateDeviceParam(this CloudDevice device)
    {
      // Sends the same editable fields as the create mapping except UseKksFromSnapshot.
      return new UpdateDeviceParam()
      {
        Name = device.Name,
        InventoryNumber = device.InventoryNumber,
        SerialNumber = device.SerialNumber,
        Type = device.Type,
        Product = device.Product,
        Manufacturer = device.Manufacturer,
        Kks = device.Kks,
        ParentGroupId = device.ParentGroupId,
        GeoLocation = device.GeoLocation,
      };
    }
  }
}
