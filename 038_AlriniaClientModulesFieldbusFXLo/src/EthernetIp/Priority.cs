namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// CIP connection priority, bits 10-11 of the Forward_Open network connection parameters.
    /// </summary>
    public enum Priority
    {
        Low = 0,
        High = 1,
        Scheduled = 2,
        Urgent = 3
    }
}
