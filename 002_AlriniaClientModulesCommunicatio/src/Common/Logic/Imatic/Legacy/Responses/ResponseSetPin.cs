/*
 * Reply to setting a PIN. It is complete once four or more bytes contain one of four ASCII
 * markers. It counts as accepted only when "PIN?" is absent from the text.
 */
using System;
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseSetPin : Response
    {
        public bool Accepted { get; }

        public ResponseSetPin(bool accepted) : base(RequestType.SetPin)
        {
            Accepted = accepted;
        }

        // REceive data = "PIN? > One of the following has been received so far: Z?<cr><lf>"
        // or								     data = "PIN? /027[<cr><lf>"
        internal static bool IsCompleted(byte[] data)
        {
            return data.Length >= 4 && (Encoding.ASCII.GetString(data).Contains("PIN?") || Encoding.ASCII.GetString(data).Contains("/027[") || Encoding.ASCII.GetString(data).Contains("?:") || Encoding.ASCII.GetString(data).Contains("??"));
        }

        internal static ResponseSetPin Parse(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
            var val = Encoding.ASCII.GetString(data);
            // For example, "??\r\n" is complete and accepted, while a buffer starting "PIN? " is
            // complete but rejected.
            return new ResponseSetPin(data.Length >= 4 && !val.Contains("PIN?"));
        }
    }
}
