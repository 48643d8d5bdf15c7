/*
 * Kinds of request a command can carry; Undefined is 0, the default.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public enum RequestType
    {
        Undefined,
        ReadParameter,
        WriteParameter,
        Login
    }
}
