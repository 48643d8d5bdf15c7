/*
 * Disconnect response: the parameterless form sets ResponseCode Success with bit 7 clear, and the
 * other form takes received bytes as they are.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    internal class ObxRspFtpDisconnect : ObxRspTelegram
    {
        public ObxRspFtpDisconnect()
        {
            ResponseCode = ObxResponseCode.Success;
        }

        public ObxRspFtpDisconnect(byte[] raw)
        {
            RawData = raw;
        }
    }
}
