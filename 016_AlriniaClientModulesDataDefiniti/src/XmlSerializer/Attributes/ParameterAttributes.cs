using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes.AttributeLabels;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes
{
    /// <summary>
    /// The ATTRIBS element of a parameter. Values stay the strings of the XML; the data object
    /// factory parses them with the converter of the parameter's data type. A MIN, MAX or DIM
    /// starting with "[" names the ACTION of another parameter.
    /// </summary>
    [DataContract]
    public class ParameterAttributes
    {
        public ParameterAttributes()
        {
            Labels = new ListOfAttributeLabels();
            FlagCollection = new List<Flags>();
        }

        [XmlAttribute("DATATYPE")]
        [DataMember]
        public DataType DataType { get; set; }

        [XmlAttribute("PARAMTYPE")]
        [DataMember]
        public ParameterType ParameterType { get; set; }

        [XmlAttribute("DEFAULT")]
        [DataMember]
        public string DefaultValue { get; set; } = string.Empty;

        [XmlAttribute("MIN")]
        [DataMember]
        public string MinValue { get; set; } = string.Empty;

        [XmlAttribute("MAX")]
        [DataMember]
        public string MaxValue { get; set; } = string.Empty;

        [XmlAttribute("DIM")]
        [DataMember]
        public string Dimension { get; set; } = string.Empty;

        /// <summary>
        /// Scale factor code, read as <c>ScaleFactorType</c>; 0 means unscaled.
        /// </summary>
        [XmlAttribute("SCALE")]
        [DataMember]
        public int Scale { get; set; }

        /// <summary>
        /// Length of a string parameter in bytes.
        /// </summary>
        [XmlAttribute("COUNTBYTES")]
        [DataMember]
        public int CountBytes { get; set; } = 400;

        /// <summary>
        /// Name other parameters use ("[...]") to take their limits or unit from this one.
        /// </summary>
        [XmlAttribute("ACTION")]
        [DataMember]
        public string Action { get; set; } = string.Empty;

        [XmlAttribute("SLOT")]
        [DataMember]
        public string Slot { get; set; }

        [XmlAttribute("INDEX")]
        [DataMember]
        public string Index { get; set; }

        [XmlAttribute("STRUCTINDEX")]
        [DataMember]
        public string StructIndex { get; set; }

        [XmlAttribute("LINEARADDRESS")]
        [DataMember]
        public string LinearAddress { get; set; }

        /// <summary>
        /// Feature filter mask; 0 shows the parameter whatever the device's feature filter is.
        /// </summary>
        [XmlAttribute("FILTER")]
        [DataMember]
        public uint Filter { get; set; }

        [XmlAttribute("ACCESSNONE")]
        [DataMember]
        public AccessRights AccessModeNone { get; set; }

        [XmlAttribute("ACCESSUSER")]
        [DataMember]
        public AccessRights AccessModeUser { get; set; }

        [XmlAttribute("ACCESSMAINTENANCE")]
        [DataMember]
        public AccessRights AccessModeMaintenance { get; set; }

        [XmlAttribute("ACCESSSPECIALIST")]
        [DataMember]
        public AccessRights AccessModeSpecialist { get; set; }

        [XmlAttribute("ACCESSMANUFACTURER")]
        [DataMember]
        public AccessRights AccessModeManufacturer { get; set; }

        [XmlIgnore]
        public List<Flags> FlagCollection { get; set; }

        /// <summary>
        /// The FLAGS attribute, its flag names separated by blanks or commas.
        /// </summary>
        [XmlAttribute("FLAGS")]
        [DataMember]
        public string FlagsText
        {
            get => FlagCollection.Count == 0 ? null : string.Join(" ", FlagCollection);
            set => FlagCollection = (value ?? string.Empty)
                .Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => (Flags)Enum.Parse(typeof(Flags), x, true))
                .ToList();
        }

        /// <summary>
        /// Names of the list values (listfields and bit strings), one entry per language.
        /// </summary>
        [XmlElement("LABELS")]
        public ListOfAttributeLabels Labels { get; set; }
    }
}
