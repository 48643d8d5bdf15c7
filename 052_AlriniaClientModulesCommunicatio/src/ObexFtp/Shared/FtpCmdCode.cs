/*
 * FTP command codes; None is 0, the default, followed by Connect through Del.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands
{
    public enum FtpCmdCode
    {
        None, Connect, Disconnect, Dir, CD, Pwd, Get, Put, Cancel, Del
    }
}
