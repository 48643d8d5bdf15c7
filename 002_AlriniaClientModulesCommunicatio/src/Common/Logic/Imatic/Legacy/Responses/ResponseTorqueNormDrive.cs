/*
 * TorqueNormDrive reply that keeps the first received byte as its code; any non-empty buffer
 * completes it.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseTorqueNormDrive : Response
    {
        public byte Code { get; }

        internal ResponseTorqueNormDrive(byte code) : base(RequestType.TorqueNormDrive)
        {
            Code = code;
        }

        /// <summary>
        /// The type argument is not stored and Code stays zero; every instance reports
        /// RequestType.TorqueNormDrive.
        /// </summary>
        public ResponseTorqueNormDrive(RequestType type) : base(RequestType.TorqueNormDrive)
        {
        }

        internal static bool IsCompleted(byte[] data)
        {
            return data.Length != 0;
        }

        internal static ResponseTorqueNormDrive Parse(byte[] data)
        {
            return new ResponseTorqueNormDrive(data[0]);
        }
    }
}
