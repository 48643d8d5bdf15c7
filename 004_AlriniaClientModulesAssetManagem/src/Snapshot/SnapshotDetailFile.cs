/*
 * Abstract base for one file in a snapshot. It keeps the file's name, control-file type, device
 * identity and validity as read-only values set once in the constructor, and leaves CSV export to
 * each derived file type.
 */
using System.IO;
using System.Threading.Tasks;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot
{
    public abstract class SnapshotDetailFile
    {
        public bool IsValid { get; }
        public string FileName { get; }
        public string SerialNumber { get; }
        public string OrderNumber { get; }
        public System.DateTime LastWriteTimeUTC { get; }
        public ProductType ProductType { get; }
        public int? Variant { get; }
        public DeviceIdentType DeviceIdentType { get; }
        public ControlFileType ControlFileType { get; }

        protected SnapshotDetailFile(string fileName, ControlFileType controlFileType, string serialNumber, string orderNumber, ProductType productType, int? variant, DeviceIdentType deviceIdentType, bool isValid)
        {
            IsValid = isValid;
            FileName = fileName;
            ControlFileType = controlFileType;
            // Null serial and order numbers become empty strings and others lose surrounding
            // whitespace, so callers can compare them without null checks.
            SerialNumber = (serialNumber == null) ? string.Empty : serialNumber.Trim();
            OrderNumber = (orderNumber == null) ? string.Empty : orderNumber.Trim();
            ProductType = productType;
            Variant = variant;
            DeviceIdentType = deviceIdentType;
            // The timestamp comes from the file system at construction time; a null name gives
            // DateTime.MinValue without any file access.
            LastWriteTimeUTC = (fileName != null) ? File.GetLastWriteTimeUtc(fileName) : System.DateTime.MinValue;
        }

        public abstract Task<bool> ConvertToCSVAsync(string path, string serialNumber);
    }
}
