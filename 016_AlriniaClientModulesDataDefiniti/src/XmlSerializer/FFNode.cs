/*
 * Maps the FF child element of folders and parameters. FFNodeBase carries the attributes both
 * share, FFNodeFolder adds the menu, block and record attributes used under FOLDER, and
 * FFNodeParam adds the data type, size and access attributes used under PARAM. Folder and
 * Parameter each declare their FF property with the concrete subclass, so XmlSerializer reads the
 * right class from the same tag name. No member has DataMember, so only XML serialization carries
 * these values.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract]
    public class FFNodeBase
    {
        /// <summary>
        /// Every int attribute here must hold integer text or deserialization fails; a missing one
        /// is left as 0.
        /// </summary>
        [XmlAttribute("OBJECTTYPE")]
        public int ObjectType { get; set; }

        [XmlAttribute("MODBUSADDRESS")]
        public int ModbusAddress { get; set; }


    }

    [DataContract]
    public class FFNodeFolder : FFNodeBase
    {
        /// <summary>
        /// BlockName is read as an int, so a non-numeric BLOCKNAME fails to deserialize, while
        /// RecordName accepts any text.
        /// </summary>
        [XmlAttribute("BLOCKNAME")]
        public int BlockName { get; set; }

        [XmlAttribute("RECORDNAME")]
        public string RecordName { get; set; }

        [XmlAttribute("RECORDOBJECT")]
        public int RecordObject { get; set; }

        [XmlAttribute("DDLABEL")]
        public string DDLabel { get; set; }

        [XmlAttribute("DDHELPTEXT")]
        public string DDHelpText { get; set; }

        [XmlAttribute("FFMENUNAME")]
        public string FFMenuName { get; set; }

        [XmlAttribute("FFMENULABEL")]
        public string FFMenuLabel { get; set; }

        [XmlAttribute("FFTABBEDNAME")]
        public string FFTabbedName { get; set; }

        [XmlAttribute("FFTABBEDLABEL")]
        public string FFTabbedLabel { get; set; }

        [XmlAttribute("FFTOPLEVELMENU")]
        public int FFTopLevelMenu { get; set; }

        [XmlAttribute("FFMENUELEMENT")]
        public int FFMenuElement { get; set; }

        [XmlAttribute("FFPARENTMENU")]
        public string FFParentMenu { get; set; }
    }

    [DataContract]
    public class FFNodeParam : FFNodeBase
    {
        [XmlAttribute("RECORDCOMPNAME")]
        public string RecordCompName { get; set; }

        [XmlAttribute("OBJECTID")]
        public int ObjectId { get; set; }

        [XmlAttribute("FMSDATATYPE")]
        public int FmsDataType { get; set; }

        /// <summary>
        /// RECORDOBJECT is declared in both subclasses rather than in the base, so each subclass
        /// reads it separately.
        /// </summary>
        [XmlAttribute("RECORDOBJECT")]
        public int RecordObject { get; set; }

        [XmlAttribute("VIEWOBJECT")]
        public string ViewObject { get; set; }

        [XmlAttribute("STATICDYNAMIC")]
        public int StaticDynamic { get; set; }

        [XmlAttribute("FMSSIZE")]
        public int FmsSize { get; set; }

        [XmlAttribute("DDDATATYPE")]
        public int DDDataType { get; set; }

        [XmlAttribute("ENUMREF")]
        public string EnumRef { get; set; }

        [XmlAttribute("MODBUSACCESSMETHOD")]
        public int ModbusAccessMethod { get; set; }

        [XmlElement("LABELS")]
        public ListOfTreeItemLabels ItemTreeItemLabels { get; set; }
    }
}
