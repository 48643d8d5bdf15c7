namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models
{
    /// <summary>
    /// Kind of a data object. The protocol generations name the same kinds differently: DO is a
    /// parameter, LDC a channel, FC the combined parameter and process data class, and
    /// ProcessValue is process data.
    /// </summary>
    public enum DataObjectIdType
    {
        Undefined = 0,
        Invalid = Undefined,
        NONE = Undefined,

        Parameter = 1,
        DO = Parameter,

        Channel = 2,
        LDC = Channel,

        ParameterAndProcessData = 3,
        FC = ParameterAndProcessData,

        ProcessData = 4,
        ProcessValue = ProcessData,
    }
}
