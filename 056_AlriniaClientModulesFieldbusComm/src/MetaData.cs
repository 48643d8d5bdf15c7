/*
 * Wraps the export metadata so it appears nested in the description XML.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
    public class MetaData
    {
        public FieldbusExportMetaData FieldbusExportMetaData { get; set; }
    }
}
