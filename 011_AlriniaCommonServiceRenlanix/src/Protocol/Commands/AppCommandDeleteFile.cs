/*
 * Command that carries one file path, which the AppFtpPathCommand base constructor stores in Path
 * unchanged.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppCommandDeleteFile : AppFtpPathCommand
    {
        public AppCommandDeleteFile(string path) : base(path)
        {
        }
    }
}
