/*
 * Models EVENT entries, each with a key, a text, labels and a PARAMETERS list whose children are
 * told apart by element name. XmlSerializer picks the class from the tag: PARAM32 becomes
 * EventParameter32, PARAM16 becomes EventParameter16 and PARAM8 becomes EventParameter8, and
 * writing maps each back by its runtime type. The three subclasses add no members, so the tag is
 * the only thing that separates them.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract]
    public class Events
    {
        [XmlAttribute("KEY")]
        [DataMember]
        public string Key { get; set; }

        [XmlAttribute("TEXT")]
        [DataMember]
        public string Text { get; set; }

        [XmlElement("LABELS")]
        public ListOfTreeItemLabels ItemTreeItemLabels { get; set; }

        /// <summary>
        /// Each item's tag follows from its runtime type, so a new parameter width needs its own
        /// subclass and a matching XmlArrayItem here.
        /// </summary>
        [XmlArray("PARAMETERS")]
        [XmlArrayItem("PARAM32", typeof(EventParameter32))]
        [XmlArrayItem("PARAM16", typeof(EventParameter16))]
        [XmlArrayItem("PARAM8", typeof(EventParameter8))]
        [DataMember]
        public List<EventParameter> EventParameters { get; set; }
    }

    [DataContract]
    public class EventParameter32 : EventParameter
    {

    }

    [DataContract]
    public class EventParameter16 : EventParameter
    {

    }

    [DataContract]
    public class EventParameter8 : EventParameter
    {

    }

    /// <summary>
    /// RAWMIN, RAWMAX, EUMIN and EUMAX are kept as strings, so deserialization does no number
    /// parsing. Any conversion to numbers is left to the code that reads these values.
    /// </summary>
    [DataContract]
    public class EventParameter
    {
        [XmlAttribute("UNIT")]
        [DataMember]
        public string Unit { get; set; }

        [XmlAttribute("INTERPRET")]
        [DataMember]
        public string Interpret { get; set; }

        [XmlAttribute("RAWMIN")]
        [DataMember]
        public string RawMin { get; set; }

        [XmlAttribute("RAWMAX")]
        [DataMember]
        public string RawMax { get; set; }

        [XmlAttribute("EUMIN")]
        [DataMember]
        public string EUMin { get; set; }

        [XmlAttribute("EUMAX")]
        [DataMember]
        public string EUMax { get; set; }

        [XmlElement("LABELS")]
        public ListOfTreeItemLabels ItemTreeItemLabels { get; set; }
    }




}
