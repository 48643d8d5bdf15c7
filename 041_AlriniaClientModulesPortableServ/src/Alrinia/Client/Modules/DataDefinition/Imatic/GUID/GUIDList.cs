using System;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Imatic.GUID
{
    /// <summary>
    /// Root of the GuidList file: the data definition versions in file order, each with its GUID.
    /// </summary>
    [Serializable]
    [XmlRoot("GUIDList")]
    public class GUIDList
    {
        [XmlElement("GuidListItem")]
        public GuidListItem[] GuidListItem { get; set; } = new GuidListItem[0];
    }

    [Serializable]
    public class GuidListItem
    {
        public string GUID { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// Files of a deprecated version are no longer loaded.
        /// </summary>
        public bool Deprecated { get; set; }

        /// <summary>
        /// Such versions are not offered for selection.
        /// </summary>
        public bool IgnoreVersionCompatibility { get; set; }
    }
}
