/*
 * Delete command; its Path is set through the public setter, as no constructor takes it.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppFtpCommandDelete : AppFtpCommand
    {
        public string Path { get; set; }
    }
}
