/*
 * Exposes a command's name and its protocol message; TUiCommand is covariant (out).
 */
namespace Alrinia.Common.Service.Renlanix.Protocol
{
    public interface IDeviceCommand <out TUiCommand>
    {
        string Name { get; }
        TUiCommand ProtocolMessage { get; }
    }
}
