/*
 * Request tagged CheckAirCrc that always sends the two ASCII characters "AC" and ignores the
 * operator mode.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Text;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestCheckAirCrc : Request
    {
        public RequestCheckAirCrc() : base(RequestType.CheckAirCrc)
        {
            // The one-second wait after the last received response is longer than the 100 or 200
            // ms that the other requests here use.
            PreferredTimeout = TimeSpan.FromMilliseconds(1000); // Might take a moment....
        }
        
        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return Encoding.ASCII.GetBytes("AC");
        }
    }
}
