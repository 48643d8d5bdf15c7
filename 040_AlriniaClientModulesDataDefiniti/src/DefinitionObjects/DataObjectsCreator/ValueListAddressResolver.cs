using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    /// <summary>
    /// Maps a value list id (a data object's RefType, e.g. "TYP_3") to the position of its first
    /// entry, relative to the start of the value list in the data-object file.
    /// </summary>
    public class ValueListAddressResolver
    {
        private readonly Dictionary<string, uint> _addresses = new Dictionary<string, uint>();

        public void Add(string valueListId, uint address)
        {
            _addresses[valueListId] = address;
        }

        /// <summary>
        /// Throws when the value list is unknown, so a data object that refers to a missing list
        /// stops the file from being built.
        /// </summary>
        public uint GetAddress(string valueListId)
        {
            if (valueListId == null || !_addresses.TryGetValue(valueListId, out var address))
            {
                throw new ArgumentException(string.Format("unknown value list {0}", valueListId));
            }

            return address;
        }
    }
}
