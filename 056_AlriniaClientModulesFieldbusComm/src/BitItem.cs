/*
 * Describes one bit field inside a data item, read from XML attributes, plus runtime links that
 * DeviceDescription.InitFromXml fills in. Value reads and writes the process image two levels up,
 * addressed by the data item's byte offset and size and this field's own bit offset and size.
 */
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
    public class BitItem : ITextIdent
    {
        [XmlAttribute]
        public byte Offset { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string TextId { get; set; }

        [XmlAttribute]
        public string Text { get; set; }

        public ValueItem[] ValueList { get; set; }

        [XmlIgnore]
        public EBitItemId Id { get; set; }

        [XmlIgnore]
        public string TextShadow { get; set; }

        #region runtime fields

        [XmlIgnore] public DataItem Parent { get; set; }

        [XmlIgnore] public byte BitSize { get; set; }

        [XmlIgnore] public string Prefix { get; set; }

        /// <summary>
        /// Needs Parent and Parent.Parent to be set, as InitFromXml does, before it is read or
        /// written.
        /// </summary>
        [XmlIgnore] public ushort Value { get => Parent.Parent.GetValue(Parent.Offset, Parent.ByteSize, Offset, BitSize); set => Parent.Parent.UpdateImage(value, Parent.Offset, Parent.ByteSize, Offset, BitSize); }

        [XmlIgnore]
        public bool IsNotUsed { get;  set; }

        #endregion runtime fields

        /// <summary>
        /// Copies only the serialized texts and IsNotUsed; Parent, BitSize, Id and ValueList stay
        /// as they are on the target.
        /// </summary>
        public void CopyTo(BitItem item)
        {
            item.Offset = Offset;
            item.Name = Name;
            item.TextId = TextId;
            item.Text = Text;
            item.IsNotUsed = IsNotUsed;
        }

    }
}
