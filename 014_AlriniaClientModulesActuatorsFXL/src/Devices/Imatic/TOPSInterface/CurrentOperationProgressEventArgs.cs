/*
 * Carries a Progress value for progress notifications about a current operation.
 */
namespace Alrinia.Client.Modules.Actuators.FX.Logic.Devices.Imatic.TOPSInterface
{
    public class CurrentOperationProgressEventArgs
    {
        public CurrentOperationProgressEventArgs()
        {
        }

        public double Progress { get; set; }
    }
}
