/*
 * Events a protocol reports: connection changes, data, and discovery start, results and finish.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Messages
{
    public enum ProtocolEvent
    {
        Connected,
        Disconnected,
        DiscoveryResult,
        Data,
        DiscoveryStarted,
        DiscoveryFinished
    }
}
