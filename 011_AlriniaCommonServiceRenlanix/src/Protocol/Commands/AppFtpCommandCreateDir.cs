/*
 * Create-directory command; the caller sets DirectoryName after construction, as no constructor
 * takes it.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppFtpCommandCreateDir : AppFtpCommand
    {
        public string DirectoryName { get; set; }
    }
}
