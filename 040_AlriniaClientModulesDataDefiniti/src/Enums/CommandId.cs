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
    StatusInterface = 125,

    /// <summary>
    /// Commands CDT2 (017) names whose device command numbers are not known here: negative values
    /// that match no device command (no menu command is created for them) until the real numbers
    /// are filled in.
    /// </summary>
    Connect = -1,
    Disconnect = -2,
    EnableLiveData = -3,
    DisableLiveData = -4,
    StartHWTestClosing = -5,
    StartHWTestOpening = -6
}
