/*
 * Holds the server version entries for XML serialization, with the flag stored as an attribute;
 * the constructor starts with an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Download
{
    public class VersionInfoFile
    {
        [XmlAttribute]
        public bool TransformedToFolderName { get; set; }

        [XmlElement]
        public List<VersionInfoItemFromServer> VersionInfoItems { get; set; }

        public VersionInfoFile()
        {
            VersionInfoItems = new List<VersionInfoItemFromServer>();
        }

        /// <summary>
        /// Replaces the list with a new one ordered descending by firmware version name compared as
        /// strings.
        /// </summary>
        public void Sort()
        {
            VersionInfoItems = VersionInfoItems.OrderByDescending(x => x.FirmwareVersionName).ToList();
        }
    }
}
