namespace Alrinia.Common.Statistics.Models
{
    /// <summary>
    /// Application a statistics log comes from; sent as ApplicationId. Invalid means none could be determined.
    /// </summary>
    public enum AlriniaApplication
    {
        Invalid,
        CDT_Official,
        CDT_Test,
        CDT_Dev
    }
}
