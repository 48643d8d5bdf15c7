/*
 * Walks a chain of FTP messages forward and back, with Init, unsigned progress and a last-command
 * check.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain
{
    internal interface IFtpCommandChain
    {
        void Init();
        FtpProtocolMessage GetNext();
        FtpProtocolMessage GetPrevious();
        uint Progress { get; }
        bool IsLastCmdInProgress();
    }
}
