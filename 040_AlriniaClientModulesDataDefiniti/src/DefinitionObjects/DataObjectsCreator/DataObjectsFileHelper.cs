namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    internal class DataObjectsFileHelper
    {
        /// <summary>
        /// The CRC adds 2 bytes to the file length but sits after the defaults, so it does not
        /// shift any address.
        /// </summary>
        private const int CrcSize = 2;    // 2 bytes for the CRC
        private const int HeaderLength = 8;  // The sum of the header
        private const int ValueListElementSize = 8; // Size of a value_list element
        private const int Comp1Size = 28; // Size of a composite 1 element
        private const int Comp2Size = 8;  // Size of a composite 2 element (dataobjects)


        public static int HeaderSize
        {
            get { return HeaderLength; }
        }

        public static int GetComp1Size(int doNumber)
        {
            return doNumber * Comp1Size;
        }

        public static int GetComp2Size(int doNumber)
        {
            return doNumber * Comp2Size;
        }

        public static int GetValueListSize(int count)
        {
            return count * ValueListElementSize;
        }

        /// <summary>
        /// Returns the address of the compositon 1 dataobject definition.
        /// </summary>
        /// <param name="dataObjectIndex">The index for the dataobject in the dataobjects list</param>
        /// <param name="numberOfDataObjects">The total number of dataobjects</param>
        /// <param name="offset">The offset added to the address</param>
        /// <returns>A address pointer (relative adressed)</returns>
        public static uint GetDataObjectDefinitionAddress(int dataObjectIndex, int numberOfDataObjects, uint offset = 0)
        {
            // Example: index 2 of 5 objects with offset 0 gives 8 + 40 + 56 = 104; this assumes
            // one definition per data object.
            return (uint)(HeaderSize + GetComp2Size(numberOfDataObjects) + Comp1Size * dataObjectIndex + offset);
        }

        public static ushort GetFileLength(DataObjectsFile dataObjectsFile)
        {
            int numberOfDataObjects = dataObjectsFile.DataObjects.Count;
            // The result is cast to ushort, so a total above 65535 bytes wraps around. Definitions
            // are counted once per data object, not once per shared definition.
            return (ushort)(HeaderSize + GetComp1Size(numberOfDataObjects)
                    + GetComp2Size(numberOfDataObjects) + GetValueListSize(dataObjectsFile.ValueList.Count)
                    + dataObjectsFile.DefaultValues.Length + CrcSize);
        }
    }
}
