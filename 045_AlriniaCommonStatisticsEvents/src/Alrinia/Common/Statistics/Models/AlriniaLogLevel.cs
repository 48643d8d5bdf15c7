namespace Alrinia.Common.Statistics.Models
{
    /// <summary>
    /// Level of a log sent to the statistics service.
    /// </summary>
    public enum AlriniaLogLevel
    {
        Info
    }
}
