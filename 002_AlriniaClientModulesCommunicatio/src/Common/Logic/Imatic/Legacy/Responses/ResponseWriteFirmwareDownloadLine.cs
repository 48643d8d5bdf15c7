/*
 * Reply to one firmware download line. It is complete once any byte has arrived, and the first
 * byte is cast to WriteFirmwareResponseCode without a range check.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseWriteFirmwareDownloadLine : Response
    {
        public WriteFirmwareResponseCode Code { get; }

        public ResponseWriteFirmwareDownloadLine(WriteFirmwareResponseCode code) : base(RequestType.WriteFirmwareDownloadLine)
        {
            Code = code;
        }

        public static bool IsCompleted(byte[] data)
        {
            return data != null && data.Length >= 1;
        }

        public static ResponseWriteFirmwareDownloadLine Parse(byte[] data)
        {
            // Bytes after the first are ignored.
            return new ResponseWriteFirmwareDownloadLine((WriteFirmwareResponseCode)data[0]);
        }
    }
}
