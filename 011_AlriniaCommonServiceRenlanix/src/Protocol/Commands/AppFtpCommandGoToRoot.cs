/*
 * Go-to-root command with no data of its own; its type alone identifies it.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppFtpCommandGoToRoot : AppFtpCommand
    {
    }
}
