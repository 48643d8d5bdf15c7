namespace Alrinia.Common.Statistics.Enums
{
    /// <summary>
    /// Kind of view in the mobile app; reported by name.
    /// </summary>
    public enum MobileViewType
    {

    }
}
