/*
 * Holds export metadata strings reached from DeviceDescription through MetaData; every value,
 * including ExportedOn and FupModifiedOn, is kept as text, and nothing here parses or checks it.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
    public class FieldbusExportMetaData
    {
        public string FieldbusType { get; set; }
        public string IdentCode { get; set; }
        public string Variant { get; set; }
        public string ExportedOn { get; set; }
        public string ExportedBy { get; set; }
        public string FupEditorVersion { get; set; }
        public string FupProductId { get; set; }
        public string FupDeviceName { get; set; }
        public string FupModifiedOn { get; set; }
        public string FupModifiedBy { get; set; }
        public string DataDefVersion { get; set; }
        public string TargetFwVersion { get; set; }
    }
}
