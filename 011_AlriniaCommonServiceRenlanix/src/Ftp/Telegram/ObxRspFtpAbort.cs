/*
 * Abort response: the parameterless constructor marks Success, while the raw constructor assigns
 * RawData instead and sets no code itself.
 */
using ObxResponseCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses.ObxResponseCode;
namespace Alrinia.Common.Service.Renlanix.Ftp.Telegram
{
    internal class ObxRspFtpAbort : ObxRspTelegram
    {
        public ObxRspFtpAbort()
            : base()
        {
            this.ResponseCode = ObxResponseCode.Success;
        }

        public ObxRspFtpAbort(byte[] raw)
            : base()
        {
            RawData = raw;
        }
    }
}
