/*
 * Computes the size values stored in file headers: the fixed 10-byte file overhead plus the bytes
 * of every element. The total is cast to ushort, so anything above 65535 wraps.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.ValueFiles;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Helper
{
    public sealed class FileSizeCalculator
    {
        public static ushort CalculateDataSize(IList<DataElement> dataElements)
        {
            // A data file also counts one extra entry-sized slot beyond the header.
            int size = DefFileInfo.FileInfoSize + DataElement.DataElementHeaderSize;
            
            foreach (var dataElement in dataElements)
            {
                size += dataElement.Size;
            } 

            return (ushort)size;
        }

        public static ushort CalculateDefSize(IList<ElementDef> elementList)
        {
            ushort headerSize = DefFileInfo.FileInfoSize;
            
            // Each definition record is 36 bytes, so three elements give 10 + 108 = 118.
            int elementListSize = elementList.Count * ElementDef.SizeOfElementDef;
            
            return (ushort)(headerSize + elementListSize);
        }
    }
}
