/*
 * Base for command chains: subclasses build their FTP protocol messages in Init and hand them out
 * through GetNext and GetPrevious, and progress compares CurrentPosition with FileLength.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain
{
    internal abstract class FtpCommandChain : IFtpCommandChain
    {
        public int FileLength { get; set; }

        public uint Progress
        {
            // Integer percentage, e.g. 100 of 400 bytes gives 25; FileLength must be nonzero or
            // the division throws.
            get { return (uint)((CurrentPosition * 100) / FileLength); }
        }

        public abstract FtpProtocolMessage GetNext();
        public abstract FtpProtocolMessage GetPrevious();
        public abstract void Init();

        public virtual bool IsLastCmdInProgress()
        {
            return false;
        }

        public int CurrentPosition { get; set; }
    }
}
