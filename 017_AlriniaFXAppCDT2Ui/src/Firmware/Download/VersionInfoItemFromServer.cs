/*
 * A version entry as read from the server, adding file name, release info, comment, status,
 * release date and hash. Each of these is written as an XML attribute, with the status written as
 * its enum name.
 */
using System.Xml.Serialization;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Download
{
    public class VersionInfoItemFromServer : VersionInfoItemBase
    {
        [XmlAttribute]
        public string FirmwareFileName { get; set; }

        [XmlAttribute]
        public string ReleaseInfo { get; set; }

        [XmlAttribute]
        public string Comment { get; set; }

        [XmlAttribute]
        public FirmwareDescriptionStatus Status { get; set; }

        [XmlAttribute]
        public string ReleaseDate { get; set; }

        [XmlAttribute]
        public string Hash { get; set; }
    }
}
