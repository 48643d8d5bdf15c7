/*
 * Wraps an existing protocol message so it can be tracked in the FTP command chain: it keeps the
 * wrapped message, starts in Waiting status and carries a settable packet length. A null message
 * throws.
 */
using System;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer
{
    class FtpProtocolMessage : ProtocolMessage
    {
        public FtpProtocolMessage(ProtocolMessage protocolMessage)
        {
            if (protocolMessage == null)
            {
                throw new ArgumentNullException(nameof(protocolMessage));
            }
            ProtocolMessage = protocolMessage;
            Status = FtpCommandStatus.Waiting;
        }
        public ProtocolMessage ProtocolMessage { get; }
        public FtpCommandStatus Status { get; set; }
        public int PacketLength { get; set; }
    }
}
