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
        Channel = 3
    }
}
