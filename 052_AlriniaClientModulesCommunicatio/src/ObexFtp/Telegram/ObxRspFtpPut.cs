/*
 * Put response, either created with ResponseCode Success or parsed from received raw bytes.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    internal class ObxRspFtpPut : ObxRspTelegram
    {
        public ObxRspFtpPut()
        {
            ResponseCode = ObxResponseCode.Success;
        }

        public ObxRspFtpPut(byte[] raw)
        {
            RawData = raw;
        }
    }

   
}
