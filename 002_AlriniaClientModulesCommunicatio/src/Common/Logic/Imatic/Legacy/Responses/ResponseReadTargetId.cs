/*
 * Extracts the controller part id from a text reply. Completion and parsing use the same regular
 * expression, which needs "Controller", "Part" and "Id:" separated by whitespace, followed by
 * exactly eight hex digits.
 */
using System.Text;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Text.RegularExpressions;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses
{
    public class ResponseReadTargetId : Response
    {
        private const string Pattern = "Controller\\s+Part\\s+Id:\\s+([\\dA-Fa-f]{8})";

        public int Id { get; }

        public ResponseReadTargetId(int id) : base(RequestType.ReadTargetId)
        {
            Id = id;
        }


        /* -----STATIC------ */

        internal static bool IsCompleted(byte[] data)
        {
            if (data == null)
                return false;

            return Regex.IsMatch(Encoding.ASCII.GetString(data), Pattern);
        }

        internal static ResponseReadTargetId Parse(byte[] data)
        {
            var idMatch = Regex.Match(Encoding.ASCII.GetString(data), Pattern);
            // With HexNumber parsing, eight digits are read as a 32-bit two's-complement value, so
            // "FFFFFFFF" yields -1 rather than overflowing.
            return new ResponseReadTargetId(int.Parse(idMatch.Groups[1].Value, System.Globalization.NumberStyles.HexNumber));
        }
    }
}
