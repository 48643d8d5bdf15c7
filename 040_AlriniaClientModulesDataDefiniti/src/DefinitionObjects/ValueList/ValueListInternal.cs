/*
 * An in-memory value list holding its Id, the byte offset where its elements start in the written
 * value list, and the elements themselves, in the form ValueListFileWriter reads them.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    internal class ValueListInternal : IValueList
    {
        private readonly TypeElementNameConverter _nc = new TypeElementNameConverter();

        public ValueListInternal(string id, ushort offset, ICollection<IValueListElement> valueElementList)
        {
            Id = id;
            Offset = offset;
            ValueElementList = valueElementList;
        }

        /// <summary>
        /// The number of bytes in one offset table entry: Offset, Length and the 4-byte IdAsNumber.
        /// </summary>
        public static ushort OffsetSize { get; } = 8;

        public ushort Offset { get; }

        /// <summary>
        /// This is the element count, not a byte size; the byte size is Length ×
        /// VListElementImpl.Size.
        /// </summary>
        public ushort Length => (ushort)ValueElementList.Count;

        public ICollection<IValueListElement> ValueElementList { get; }

        public string Id { get; }

        /// <summary>
        /// The Id is converted on every read through TypeElementNameConverter.ConvertToAc2Name.
        /// </summary>
        public uint IdAsNumber => _nc.ConvertToAc2Name(Id);
    }
}
