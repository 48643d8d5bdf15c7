using System.ComponentModel;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base
{
    /// <summary>
    /// Values 0 to 3 line up with the numbers of EwcDataObjectType.
    /// </summary>
    public enum DataObjectType
    {
        [Description("Invalid")]
        Invalid = 0,
        [Description("Prozessdatum")]
        ProcessData = 1,
        [Description("Parameter")]
        Parameter = 2,
        [Description("Channel")]
        Channel = 3,

        // Names the Renlanix data definition uses for the same kinds (same values, same texts).
        [Description("Invalid")]
        Unknown = Invalid,
        [Description("Prozessdatum")]
        Procdata = ProcessData,
        [Description("Prozessdatum")]
        ProcData = ProcessData,
        [Description("Parameter")]
        CTdata = Parameter,
        [Description("Parameter")]
        PARAMETER = Parameter,
        [Description("Prozessdatum")]
        PROCESS = ProcessData,
        [Description("Channel")]
        CcData = Channel,

        [Description("Read-only parameter")]
        ReadOnlyParameter = 4,
        [Description("Write-only parameter")]
        WriteOnlyParameter = 5,
        [Description("Read-write parameter")]
        ReadWriteParameter = 6,
        [Description("Monitoring")]
        Monitoring = 7,
        [Description("Monitoring and marked action")]
        MonitoringAndMarkedAction = 8
    }
}
