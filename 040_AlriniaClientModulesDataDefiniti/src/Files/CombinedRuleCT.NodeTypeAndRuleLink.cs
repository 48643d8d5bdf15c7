/*
 * Adds a protobuf-tagged node type number and rule link array to the partial class CombinedRuleCT.
 */
using ProtoBuf;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files
{
    public partial class CombinedRuleCT
    {
        /// <summary>
        /// Tag 9 identifies this field on the wire, so changing it breaks existing serialized data.
        /// </summary>
        [ProtoMember(9)]
        public uint NodeType { get; set; }

        /// <summary>
        /// In XML, each array item is written as its own "RuleLink" element.
        /// </summary>
        [ProtoMember(10)]
        [System.Xml.Serialization.XmlElementAttribute("RuleLink")]
        public RuleLink[] RuleLink { get; set; }
    }
}
