namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ProcessData
{
    /// <summary>
    /// Marks the assembly that holds the process data texts (ProcessData*.xlsx resources).
    /// </summary>
    public class ProcessDataResourceConstants
    {
    }
}
