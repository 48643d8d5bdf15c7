/*
 * Interface for one value list element with 16-bit TextId, Value, RulsetId and ControlSystemType
 * members.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public interface IValueListElement
    {
        UInt16 TextId { get; }

        UInt16 Value { get; }

        UInt16 RulsetId { get; }

        UInt16 ControlSystemType { get; }
    }
}
