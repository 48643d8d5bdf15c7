namespace Alrinia.Common.Service.Renlanix.Protocol.Messages
{
    /// <summary>
    /// Enumeration for the commands to send to a protocol layer
    /// </summary>
    public enum CommandType
    {
        /// <summary>
        /// Connect is 0, so an uninitialised CommandType reads as Connect.
        /// </summary>
        Connect,
        Disconnect,
        StartDiscovery,
        StopDiscovery
    }
}
