/*
 * Marks problems found on an actuator as bit flags, so one value can carry several.
 */
using System;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Enums
{
    /// <summary>
    /// Values are powers of two and combine with |: MissingFilePrmDatBin | MissingFileEventLog
    /// gives 3, and its ToString lists both names, comma-separated.
    /// </summary>
    [Flags]
    public enum ActuatorProblem
    {
        [DisplayName("Undefined")]
        Undefined = 0,
        [DisplayName("Missing File PrmDat.Bin")]
        MissingFilePrmDatBin = 1,
        [DisplayName("Missing File Event Log")]
        MissingFileEventLog = 2,
        [DisplayName("Coding Module Defect")]
        CodierModulDefekt = 4,
    }
}
