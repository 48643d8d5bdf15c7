/*
 * Protocol message kinds, including commands, events, connection states, data and command results.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Messages
{
    public enum ProtocolMessageType
    {
        Command,
        Event,
        Connected,
        Connecting,
        Disconnected,
        Disconnecting,
        Data,
        CommandResult
    }
}
