/*
 * Folder-listing command that takes its path through the AppFtpPathCommand base constructor.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppFtpCommandGetFolderListing : AppFtpPathCommand
    {
        public AppFtpCommandGetFolderListing(string path) : base(path)
        {

        }
    }
}
