/*
 * Turns an array of ValueListCT into IValueList objects and gives each one the byte offset where
 * its elements will start in the written value list. The offsets are chained: the first follows
 * the header and the offset table, and each later one follows the elements of the list before it.
 * Subclasses only build one list from a ValueListCT and the offset passed in.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public abstract class ValueListElementFactoryBase : IValueListElementFactory
    {
        public IList<IValueList> Create(ValueListCT[] vLists, ITextIdHolder textHolder)
        {
            IList<IValueList> vListElements = new List<IValueList>();

            // A null array yields an empty list instead of an exception.
            if (vLists == null)
            {
                return vListElements;
            }

            foreach (ValueListCT type in vLists)
            {
                ushort offset;

                if (vListElements.Count > 0)
                {
                    IValueList vList = vListElements[vListElements.Count - 1];
                    // The next start is the previous start plus the previous element count times 8
                    // bytes, e.g. a list at 30 with 5 elements puts the next list at 70. The
                    // ushort cast keeps only the low 16 bits if the sum passes 65535.
                    offset = (ushort)((vList.Length * VListElementImpl.Size) + vList.Offset);
                }
                else
                {
                    // The first start is 8 bytes per table entry for every list plus 6 bytes for
                    // the version, the count and the trailing zero word that ValueListFileWriter
                    // writes, e.g. 3 lists give 3 × 8 + 6 = 30.
                    offset = (ushort)((vLists.Length * ValueListInternal.OffsetSize) + 6);
                }

                vListElements.Add(CreateVListElement(type, offset, textHolder));
            }

            return vListElements;
        }

        protected abstract IValueList CreateVListElement(ValueListCT dataType, ushort offset, ITextIdHolder textHolder);
    }
}
