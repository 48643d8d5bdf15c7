/*
 * Internal FTP command states; Waiting is 0 and so the default.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain 
{
    internal enum FtpCommandStatus
    {
        Waiting, InProgress, Nok, Ok
    }
}
