/*
 * Request that prepares the operator terminal with one fixed ASCII string and a 100 ms preferred
 * timeout.
 */
using System;
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;


namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests
{
    public class RequestPrepareTerminal : Request
    {
        /// <summary>
        /// Sent in order: ESC and '@', a carriage return, '@', the literal "Tvq-e-x-" and a final
        /// carriage return, 13 bytes in all.
        /// </summary>
        const string PrepareTerminalCommand = "\x1B" + "@" + // Only initiate terminal
                                              "\r" + "@" +
                                              "Tvq-e-x-" +
                                              "\r";
        public RequestPrepareTerminal() : base(RequestType.PrepareTerminal)
        {
            PreferredTimeout = TimeSpan.FromMilliseconds(100);
        }

        internal override byte[] Encode(ImaticOperatorMode mode)
        {
            return Encoding.ASCII.GetBytes(PrepareTerminalCommand);
        }
    }
}
