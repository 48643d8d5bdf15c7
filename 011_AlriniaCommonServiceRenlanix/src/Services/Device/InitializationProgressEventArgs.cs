/*
 * Event data for initialization progress: Progress is fixed at construction, while Count can still
 * be set afterwards.
 */
namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class InitializationProgressEventArgs
    {
        public double Progress { get; }

        public int Count { get; set; }    

        public InitializationProgressEventArgs(double progress)
        {
            Progress = progress;
        }
    }
}
