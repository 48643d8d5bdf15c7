using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    /// <summary>
    /// Answer to the AIR CRC check: complete with the first byte; the check passed when the
    /// device answered with the legacy acknowledge code 'Z', any other code is a failed check.
    /// </summary>
    public class ResponseCheckAirCrc : Response
    {
        private const byte AckCode = (byte)'Z';

        public bool Success { get; }

        public ResponseCheckAirCrc(bool success) : base(RequestType.CheckAirCrc)
        {
            Success = success;
        }

        /* -----STATIC------ */
        public static bool IsCompleted(byte[] data)
        {
            return data != null && data.Length > 0;
        }

        public static ResponseCheckAirCrc Parse(byte[] data)
        {
            return new ResponseCheckAirCrc(Array.IndexOf(data, AckCode) >= 0);
        }
    }
}
