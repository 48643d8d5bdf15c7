/*
 * Request tagged DialThrough that sends one of two newline-terminated ASCII commands, chosen by a
 * flag fixed at construction, with a 100 ms preferred timeout.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Text;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestDialThrough : Request
    {
        private readonly bool DialInterface;

        public RequestDialThrough(bool dialInterface) : base(RequestType.DialThrough)
        {
            DialInterface = dialInterface;
            PreferredTimeout = TimeSpan.FromMilliseconds(100);
        }

        /// <summary>
        /// True sends "DI\n" (three bytes) and false sends "D\n" (two bytes); the operator mode is
        /// not consulted.
        /// </summary>
        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            if (DialInterface)
                return Encoding.ASCII.GetBytes("DI\n");
            else
                return Encoding.ASCII.GetBytes("D\n");
        }
    }
}
