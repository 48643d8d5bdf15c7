/*
 * Abort response: built with ResponseCode Success for sending, or parsed from received raw bytes.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    internal class ObxRspFtpAbort : ObxRspTelegram
    {
        public ObxRspFtpAbort()
        {
            ResponseCode = ObxResponseCode.Success;
        }

        public ObxRspFtpAbort(byte[] raw)
        {
            RawData = raw;
        }
    }
}
