/*
 * Read command whose only data is the path given to the base constructor.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppCommandReadFile : AppFtpPathCommand
    {
        public AppCommandReadFile(string path) : base(path)
        {
        }
    }
}
