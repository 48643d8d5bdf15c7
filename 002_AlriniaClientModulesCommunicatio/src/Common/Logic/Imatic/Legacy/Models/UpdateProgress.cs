namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models
{
    /// <summary>
    /// Progress of a firmware transfer or update, from 0 (started) to 1 (done).
    /// </summary>
    public class UpdateProgress
    {
        public UpdateProgress(double progress)
        {
            Progress = progress;
        }

        public double Progress { get; }

        public override string ToString()
        {
            return $"{Progress:P0}";
        }
    }
}
