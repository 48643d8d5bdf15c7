/*
 * Response tagged WriteFirmwareDownloadLastLine1Ack that is complete after a single byte has
 * arrived.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseWriteFirmwareDownloadLastLine1Ack : Response
    {
        public WriteFirmwareResponseCode Code { get; }

        public ResponseWriteFirmwareDownloadLastLine1Ack(WriteFirmwareResponseCode code) : base(RequestType.WriteFirmwareDownloadLastLine1Ack)
        {
            Code = code;
        }

        public static bool IsCompleted(byte[] data)
        {
            return data != null && data.Length >= 1;
        }

        /// <summary>
        /// The first byte is cast straight to WriteFirmwareResponseCode, whereas the plain
        /// last-line reply reads the second byte.
        /// </summary>
        public static ResponseWriteFirmwareDownloadLastLine Parse(byte[] data)
        {
            return new ResponseWriteFirmwareDownloadLastLine((WriteFirmwareResponseCode)data[0]);
        }
    }
}
