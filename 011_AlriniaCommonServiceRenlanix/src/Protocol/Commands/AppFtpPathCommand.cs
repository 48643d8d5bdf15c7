/*
 * Base for path-carrying commands; its protected constructor lets only subclasses set the initial
 * Path.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppFtpPathCommand : AppFtpCommand
    {
        public string Path { get; set; }

        protected AppFtpPathCommand(string path)
        {
            Path = path;
        }
    }
}
