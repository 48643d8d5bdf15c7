/*
 * Put response, built either as a plain Success reply or from received bytes assigned to RawData.
 */
using ObxResponseCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses.ObxResponseCode;
namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxRspFtpPut : ObxRspTelegram
    {
        public ObxRspFtpPut()
            : base()
        {
            ResponseCode = ObxResponseCode.Success;
        }

        public ObxRspFtpPut(byte[] raw)
            : base()
        {
            RawData = raw;
        }
    }
}
