/*
 * Local version entry that adds a Path, serialized as a child element.
 */
using System.Xml.Serialization;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Download
{
    public class VersionInfoItemLocal : VersionInfoItemBase
    {
        public string Path { get; set; }
    }
}
