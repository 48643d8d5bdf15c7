/*
 * Reply tagged EnterDisplayPlateBootloaderMode that counts as complete once the received bytes,
 * read as ASCII, contain "Version " with its trailing space. Parse ignores its input and carries
 * no data.
 */
using System;
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseEnterApplicationBootLoaderMode : Response
    {
        public ResponseEnterApplicationBootLoaderMode() : base(RequestType.EnterDisplayPlateBootloaderMode)
        {
        }

        public static bool IsCompleted(byte[] data)
        {
            if (data == null || data.Length == 0)
                return false;
            return Encoding.ASCII.GetString(data).Contains("Version ");
        }

        public static ResponseEnterApplicationBootLoaderMode Parse(byte[] data)
        {
            return new ResponseEnterApplicationBootLoaderMode();
        }
    }
}
