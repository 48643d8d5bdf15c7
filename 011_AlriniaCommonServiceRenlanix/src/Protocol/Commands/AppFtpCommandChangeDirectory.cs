/*
 * Change-directory command whose settable Path is assigned after construction, not through a
 * constructor.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppFtpCommandChangeDirectory : AppFtpCommand
    {
        public string Path { get; set; }
    }
}
