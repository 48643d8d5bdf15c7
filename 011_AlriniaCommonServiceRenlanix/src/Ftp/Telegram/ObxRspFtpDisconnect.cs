/*
 * Disconnect response; the default constructor reports Success, and the raw constructor takes its
 * contents from the supplied bytes through RawData.
 */
using ObxResponseCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses.ObxResponseCode;
namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxRspFtpDisconnect : ObxRspTelegram
    {
        public ObxRspFtpDisconnect()
            : base()
        {
            ResponseCode = ObxResponseCode.Success;
        }

        public ObxRspFtpDisconnect(byte[] raw)
            : base()
        {
            RawData = raw;
        }
    }
}
