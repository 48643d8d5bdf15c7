/*
 * Declares an empty reader class in the FTP namespace, with no members.
 */
namespace Alrinia.Common.Service.Renlanix.Ftp
{
    public class AcFileReader
    {
    }
}
