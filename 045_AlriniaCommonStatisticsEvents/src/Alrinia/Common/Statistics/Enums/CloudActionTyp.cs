namespace Alrinia.Common.Statistics.Enums
{
    /// <summary>
    /// Kind of action done on a cloud item.
    /// </summary>
    public enum CloudActionTyp
    {
        Undefined
    }
}
