namespace Alrinia.Common.Statistics.Enums
{
    /// <summary>
    /// How a cloud item was created.
    /// </summary>
    public enum CloudActionCreateArt
    {
        Undefined
    }
}
