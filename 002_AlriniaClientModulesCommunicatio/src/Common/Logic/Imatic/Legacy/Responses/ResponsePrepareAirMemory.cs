/*
 * Reply to PrepareAirMemory that is complete once a 'W' byte appears anywhere in the received
 * buffer.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponsePrepareAirMemory : Response
    {
        private const byte ResultCode = (byte) 'W';

        public bool Success { get; }

        public ResponsePrepareAirMemory(bool success) : base(RequestType.PrepareAirMemory)
        {
            Success = success;
        }
        
        /* -----STATIC------ */

        public static bool IsCompleted(byte[] data)
        {
            if (data == null || data.Length == 0)
                return false;
            return Array.IndexOf(data, ResultCode) >= 0;
        }

        public static ResponsePrepareAirMemory Parse(byte[] data)
        {
            // Success repeats the same search, so after IsCompleted returns true Parse always
            // reports success; false comes only from parsing a buffer that did not pass the
            // completion check.
            return new ResponsePrepareAirMemory(Array.IndexOf(data, ResultCode) >= 0);
        }
    }
}
