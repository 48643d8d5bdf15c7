/*
 * Cancel command with no data of its own; its type alone identifies it.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppFtpCommandCancel : AppFtpCommand
    {
    }
}
