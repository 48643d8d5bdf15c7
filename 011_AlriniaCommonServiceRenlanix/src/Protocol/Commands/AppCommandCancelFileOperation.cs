/*
 * Command object implementing IAppFtpCommand; CommandId is get-only and the empty constructor
 * leaves it at 0.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppCommandCancelFileOperation : IAppFtpCommand
    {
        public uint CommandId { get; }

        public AppCommandCancelFileOperation()
        {
            
        }
    }
}
