/*
 * Write-data-object reply that holds one response code, read either directly or after a leading
 * 'W' echo.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseWriteDataObject : Response
    {
        public WriteDataObjectResponseCode Code { get; }

        internal ResponseWriteDataObject(WriteDataObjectResponseCode code) : base(RequestType.WriteDataObject)
        {
            Code = code;
        }

        internal static bool IsCompleted(byte[] data)
        {
            if (data == null || data.Length < 1)
                return false;

            // A lone 'W' is only the echo, so at least one more byte is needed before the code can
            // be read.
            if (data.Length == 1 && data[0] == 'W')
                return false;

            return true;
        }

        internal static ResponseWriteDataObject Parse(byte[] data)
        {
            var responseCodeIndex = data.Length > 1 && data[0] == 'W' ? 1 : 0;
            // A byte that is not defined in WriteDataObjectResponseCode becomes 0.
            var code = Enum.IsDefined(typeof(WriteDataObjectResponseCode), data[responseCodeIndex]) ? data[responseCodeIndex] : 0;
            return new ResponseWriteDataObject((WriteDataObjectResponseCode)code);
        }
    }
}
