/*
 * Reply to StartAirOperation that is complete once a single-quote byte appears anywhere in the
 * received data.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseStartAirOperation : Response
    {
        private const byte ResultCode = (byte)'\'';

        public bool Success { get; }

        public ResponseStartAirOperation(bool success) : base(RequestType.StartAirOperation)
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

        public static ResponseStartAirOperation Parse(byte[] data)
        {
            // Parse repeats the same search, so a buffer that passed IsCompleted always gives
            // Success true; false comes only from buffers parsed without that check.
            return new ResponseStartAirOperation(Array.IndexOf(data, ResultCode) >= 0);
        }
    }
}
