/*
 * Takes an ObxRspTelegram together with the command ProtocolMessage and returns an
 * FtpCommandStatus, such as Ok or Nok.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler 
{
    internal interface IFtpResponseHandler
    {
        FtpCommandStatus Handle(ObxRspTelegram tel, ProtocolMessage commando);
    }
}
