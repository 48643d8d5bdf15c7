/*
 * Command that carries one directory path, which the AppFtpPathCommand base constructor stores in
 * Path unchanged.
 */
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppCommandDeleteDirectory : AppFtpPathCommand
    {
        public AppCommandDeleteDirectory(string path) : base(path)
        {
        }
    }
}
