namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    /// Result of a device test function (carried by ServiceTestEventArgs); no code names a value yet.
    /// </summary>
    public enum TestResultCode
    {
    }
}
