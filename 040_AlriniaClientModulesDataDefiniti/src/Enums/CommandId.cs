// ReSharper disable InconsistentNaming

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

public enum CommandId
{
    /// <summary>
    /// Values are device command numbers with gaps; do not renumber.
    /// </summary>
    SetDateTime = 1,
    SetTrippingTorqueClose = 18,
    SetTrippingTorqueOpen = 19,
    StatusInterface = 125
}
