/*
 * Interface for a text id file: a 16-bit version and a dictionary from 16-bit keys to 16-bit
 * values.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    public interface ITextIdFile
    {
        ushort Version { get; }

        IDictionary<ushort, ushort> TextIdPairList { get; }
    }
}
