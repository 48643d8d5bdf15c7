/*
 * Holds a filter value, a GUID string and a read-only list of persistence parameters. It can find
 * the first parameter at a given slot, index and structIndex.
 */
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition.Persistence
{

    public class PersistenceFile
    {
        public uint Filter { get; }
        public string Guid { get; }
        public IReadOnlyList<PersistenceParameter> Parameters { get; }

        public PersistenceFile(uint filter, string guid, IReadOnlyList<PersistenceParameter> parameters)
        {
            Filter = filter;
            Guid = guid;
            Parameters = parameters;
        }

        public PersistenceParameter FirstOrDefault(byte slot, byte index, byte structIndex)
        {
            // Returns null when Parameters is null as well as when nothing matches.
            return Parameters?.FirstOrDefault(x => x.Slot == slot && x.Index == index && x.StructIndex == structIndex);
        }
    }
}
