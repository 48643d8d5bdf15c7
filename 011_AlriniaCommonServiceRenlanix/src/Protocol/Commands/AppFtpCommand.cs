/*
 * Shared base that joins AppCommand with the IAppFtpCommand interface and adds no members.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppFtpCommand : AppCommand, IAppFtpCommand
    {
    }
}
