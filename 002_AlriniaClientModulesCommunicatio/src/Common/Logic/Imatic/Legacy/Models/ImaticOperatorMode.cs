/*
 * Link modes passed to each request's Encode; Undefined is the zero default.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models
{
    public enum ImaticOperatorMode
    {
        Undefined = 0,
        Operator,
        Binary,
        Bootloader,
        Protobuf
    }
}
