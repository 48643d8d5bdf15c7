/*
 * Interface for one value list: a string id, a uint IdAsNumber, a 16-bit offset and length, and
 * its elements.
 */
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public interface IValueList
    {
        string Id { get; }

        uint IdAsNumber { get; }

        UInt16 Offset { get; }

        UInt16 Length { get; }

        ICollection<IValueListElement> ValueElementList { get; }
    }
}
