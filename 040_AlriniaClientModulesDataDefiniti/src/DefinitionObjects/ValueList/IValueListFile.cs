/*
 * Interface for a value list file with a 16-bit version and its list of value lists.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public interface IValueListFile
    {
        ushort Version { get; }

        IList<IValueList> VListElements { get; }
    }
}
