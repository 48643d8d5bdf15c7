namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus
{
    /// <summary>
    /// The two channels of a (redundant) fieldbus interface.
    /// </summary>
    public enum FieldbusChannelType
    {
        ChannelA,
        ChannelB
    }
}
