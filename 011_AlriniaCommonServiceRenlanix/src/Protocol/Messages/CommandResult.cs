/*
 * Outcome of a command: a write or a read, each either Ok or Nok.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Messages
{
    public enum CommandResult
    {
        WriteOpOk,
        WriteOpNok,
        ReadOpOk,
        ReadOpNok
    }
}
