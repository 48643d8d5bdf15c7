/*
 * Reply to EnterBootloaderBinaryMode that is complete as soon as any byte has arrived. It is
 * successful when the last received byte equals 0x77.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseEnterBootloaderBinaryMode : Response
    {
        public bool Success { get; }
        
        public ResponseEnterBootloaderBinaryMode(bool success) : base(RequestType.EnterBootloaderBinaryMode)
        {
            Success = success;
        }
        
        
        /* -----STATIC------ */

        internal static bool IsCompleted(byte[] data)
        {
            return data != null && data.Length >= 1;
        }
        
        /// <summary>
        /// Only the final byte matters, so earlier bytes do not affect the result; empty input
        /// would index -1, so IsCompleted must pass first.
        /// </summary>
        internal static ResponseEnterBootloaderBinaryMode Parse(byte[] data)
        {
            return new ResponseEnterBootloaderBinaryMode(data[data.Length - 1] == 0x77);
        }

    }
}
