namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic
{
    /// <summary>
    /// Stage of a bulk read of data objects.
    /// </summary>
    public enum DownloadDataObjectState
    {
        Running,
        Completed,
        Cancelled,
        Failed
    }
}
