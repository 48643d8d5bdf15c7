/*
 * Reply telling whether the device asks for a PIN. Any four or more bytes complete it, and
 * Required is set when the ASCII text contains "PIN?".
 */
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseIsPinRequired : Response
    {
        public bool Required { get; }

        public ResponseIsPinRequired(bool required) : base(RequestType.IsPinRequired)
        {
            Required = required;
        }

        /* -----STATIC------ */

        internal static bool IsCompleted(byte[] data)
        {
            // Four bytes is the length of "PIN?", so a shorter buffer could never contain the
            // marker.
            return data.Length >= 4;
        }

        internal static ResponseIsPinRequired Parse(byte[] data)
        {
            return new ResponseIsPinRequired(Encoding.ASCII.GetString(data).Contains("PIN?"));
        }
    }
}
