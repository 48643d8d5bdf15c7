namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    /// <summary>
    /// Success is 0, so the default value reads as success.
    /// </summary>
    public enum PingResponseCode
    {
        Success = 0,
        UnknownResponse,
        /// <summary>Success under the names callers compare with.</summary>
        Ok = Success,
        Ack = Success
    }
}
