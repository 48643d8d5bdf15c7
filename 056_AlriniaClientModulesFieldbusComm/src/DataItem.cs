/*
 * Describes one entry of a process image: XML attributes give its name, type and texts, and the
 * code that owns it sets Parent, Index, Offset and ByteSize at runtime. Value then reads or writes
 * that byte range through the parent ProcessImage. UpdateMissing fills in ByteSize and DataType
 * from each other, from the Byte text or from the bit list.
 */
using System;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
    public class DataItem : ITextIdent
    {
        private BitItem[] _bitList = Array.Empty<BitItem>();

        public BitItem BitItem { get; set; }

        [XmlAttribute]
        public string Byte { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Address { get; set; }

        [XmlAttribute]
        public string DataType { get; set; }

        [XmlAttribute]
        public string Unit { get; set; }

        [XmlAttribute]
        public string DisplayName { get; set; }

        [XmlAttribute]
        public string TextId { get; set; }

        [XmlAttribute]
        public string Text { get; set; }

        [XmlIgnore]
        public string TextShadow { get; set; }

        #region runtime fields 

        [XmlIgnore]
        public ProcessImage Parent { get; set; }

        [XmlIgnore]
        public string Prefix { get; set; }

        [XmlIgnore]
        public uint Index { get; set; }

        [XmlIgnore]
        public ushort Offset { get; set; }

        [XmlIgnore]
        public ushort ByteSize { get; set; }

        [XmlIgnore]
        public bool IsValid => Offset + ByteSize <= Parent.Image.Length;

        [XmlIgnore]
        public ushort Value { get => Parent.GetValue(Offset, ByteSize); set => Parent.UpdateImage(value, Offset, ByteSize); }

        [XmlIgnore]
        public ushort Mask { get; set; } = 0xFFFF;

        [XmlIgnore]
        public DisplayType DisplayType { get; set; }

        /// <summary>
        /// Should not be displayed
        /// </summary>
        [XmlIgnore]
        public bool IgnoreThis { get; set; }

        #endregion runtime fields

        public virtual BitItem[] BitList { get => _bitList; set => _bitList = value; }

        /// <summary>
        /// Copies only the descriptive and display settings. Byte, Address, Mask and the layout
        /// fields (Parent, Offset, ByteSize, Index) keep the target's values. The target receives
        /// this item's BitList array reference, not a copy of its elements.
        /// </summary>
        public void CopyTo(DataItem item)
        {
            item.BitList = BitList;
            item.BitItem = BitItem;
            item.Name = Name;
            item.TextId = TextId;
            item.Text = Text;
            item.DataType = DataType;
            item.Unit = Unit;
            item.DisplayName = DisplayName;
            item.DisplayType = DisplayType;
            item.IgnoreThis = IgnoreThis;
        }

        public void UpdateMissing()
        {
            UpdateByteSize();
        }

        private void UpdateByteSize()
        {
            // A known size with no type gives a type: ByteSize 1 becomes "U8", and 2 or more
            // becomes "U16".
            if (string.IsNullOrEmpty(DataType) == true && ByteSize > 0)
            {
                DataType = "U" + (ByteSize > 1 ? "16" : "8");
                return;
            }

            if (ByteSize < 1)
            {
                if (!string.IsNullOrEmpty(DataType) == true)
                {
                    // Any type containing "8" means one byte and anything else means two, so "U8"
                    // gives 1 and "U16" gives 2.
                    ByteSize = (ushort)(DataType.Contains("8") ? 1 : 2);
                    return;
                }

                if (!string.IsNullOrEmpty(Byte))
                {
                    ByteSize = (ushort)(Byte.Contains("/") ? 2 : 1);
                    return;
                }
            }

            // Control reaches this point when no size could be found above, and also when ByteSize
            // and DataType were both already set. In either case both are recomputed from the bit
            // widths present now. Bits of 4 and 5 sum to 9, giving 2 bytes and "U16"; an empty
            // list gives 1 byte and "U8".
            int bitCount = 0;
            foreach (BitItem bitItem in BitList)
            {
                bitCount += bitItem.BitSize;
            }

            ByteSize = (ushort)(bitCount > 8 ? 2 : 1);
            DataType = "U" + (ByteSize > 1 ? "16" : "8");
        }

    }
}
