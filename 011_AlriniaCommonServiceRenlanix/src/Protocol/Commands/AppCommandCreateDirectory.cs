/*
 * Directory-creation command whose path is stored by the AppFtpPathCommand base constructor.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppCommandCreateDirectory : AppFtpPathCommand
    {
        public AppCommandCreateDirectory(string path) : base(path)
        {
        }
    }
}
