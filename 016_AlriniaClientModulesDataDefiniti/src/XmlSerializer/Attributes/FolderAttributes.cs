using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes
{
    /// <summary>
    /// The ATTRIBS element of a folder: the feature filter mask and the right each user level has
    /// on the folder.
    /// </summary>
    [DataContract]
    public class FolderAttributes
    {
        /// <summary>
        /// Feature filter mask; 0 shows the folder whatever the device's feature filter is.
        /// </summary>
        [XmlAttribute("FILTER")]
        [DataMember]
        public uint Filter { get; set; }

        [XmlAttribute("ACCESSNONE")]
        [DataMember]
        public AccessRights AccessModeNone { get; set; } = AccessRights.Read;

        [XmlAttribute("ACCESSUSER")]
        [DataMember]
        public AccessRights AccessModeUser { get; set; } = AccessRights.Read;

        [XmlAttribute("ACCESSMAINTENANCE")]
        [DataMember]
        public AccessRights AccessModeMaintenance { get; set; } = AccessRights.Read;

        [XmlAttribute("ACCESSSPECIALIST")]
        [DataMember]
        public AccessRights AccessModeSpecialist { get; set; } = AccessRights.Read;

        [XmlAttribute("ACCESSMANUFACTURER")]
        [DataMember]
        public AccessRights AccessModeManufacturer { get; set; } = AccessRights.Read;
    }
}
