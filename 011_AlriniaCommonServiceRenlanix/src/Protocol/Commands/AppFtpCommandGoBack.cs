/*
 * Go-back command with no data of its own; its type alone identifies it.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppFtpCommandGoBack : AppFtpCommand
    {
    }
}
