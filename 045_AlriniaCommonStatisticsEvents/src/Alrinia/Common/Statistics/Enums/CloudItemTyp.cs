namespace Alrinia.Common.Statistics.Enums
{
    /// <summary>
    /// Kind of cloud item a statistic cloud event is about.
    /// </summary>
    public enum CloudItemTyp
    {
        Undefined
    }
}
