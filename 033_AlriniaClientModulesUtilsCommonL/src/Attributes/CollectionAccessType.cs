using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Attributes
{
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// Bit flags; UpdatedContent also contains ModifyExistingContent.
        /// </summary>
        None = 0x0,

        /// <summary>
        /// Method does not use or modify content of the collection.
        /// </summary>
        Read = 0x1,

        /// <summary>
        /// Method only modifies existing collection content.
        /// </summary>
        ModifyExistingContent = 0x2,

        /// <summary>
        /// Method can change content of the collection (e.g. Remove(), Insert(), Add(), Clean())
        /// </summary>
        UpdatedContent = ModifyExistingContent | 0x4
    }
}
