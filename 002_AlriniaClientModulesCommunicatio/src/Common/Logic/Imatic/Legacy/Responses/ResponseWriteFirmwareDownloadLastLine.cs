/*
 * Reply to the last firmware download line that needs at least two bytes and takes the second byte
 * as a WriteFirmwareResponseCode.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseWriteFirmwareDownloadLastLine : Response
    {
        public WriteFirmwareResponseCode Code { get; }

        public ResponseWriteFirmwareDownloadLastLine(WriteFirmwareResponseCode code) : base(RequestType.WriteFirmwareDownloadLastLine)
        {
            Code = code;
        }

        public static bool IsCompleted(byte[] data)
        {
            return data != null && data.Length >= 2;
        }

        public static ResponseWriteFirmwareDownloadLastLine Parse(byte[] data)
        {
            // The first byte is skipped, and the cast keeps undefined values as they are, so Code
            // may hold a number outside the enum.
            return new ResponseWriteFirmwareDownloadLastLine((WriteFirmwareResponseCode)data[1]);
        }
    }
}
