/*
 * Finer classification of a protocol message; Unknown is 0 and so the default value.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Messages
{
    public enum ProtocolMessageSubType
    {
        Unknown,
        CommunicationError,
        CommandoParameterResponse,
        Ftp,
        UserLevel,
        FtpCmdCompleted,
        ExtendedFormat,
        Modbus
    }
}
