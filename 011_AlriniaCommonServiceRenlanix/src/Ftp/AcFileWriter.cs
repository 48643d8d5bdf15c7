/*
 * Declares an empty writer class in the FTP namespace, with no members.
 */
namespace Alrinia.Common.Service.Renlanix.Ftp
{
    public class AcFileWriter
    {
    }
}
