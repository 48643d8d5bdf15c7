/*
 * Reply to a mode switch that is complete when the ASCII text contains either "mode switch" or
 * "Unknown command!". Only the first marker counts as success, so an unknown-command answer ends
 * the wait but reports failure.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseSwitchMode : Response
    {
        public bool Success { get; }

        private ResponseSwitchMode(bool success) : base(RequestType.SwitchMode)
        {
            Success = success;
        }

        /* -----STATIC------ */

        internal static bool IsCompleted(byte[] data)
        {
            if (data == null)
                return false;

            var check = System.Text.Encoding.ASCII.GetString(data);
            // Each completion check writes the text received so far to the console, including
            // every partial buffer.
            Console.WriteLine("switch mode response: " + check);
            return check.Contains("mode switch") || check.Contains("Unknown command!");
        }
        
        internal static ResponseSwitchMode Parse(byte[] data)
        {
            return new ResponseSwitchMode(System.Text.Encoding.ASCII.GetString(data).Contains("mode switch"));
        }
    }
}
