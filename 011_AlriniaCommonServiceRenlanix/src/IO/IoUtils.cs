/*
 * Formats bytes as uppercase two-digit hex pairs joined by dashes, for example 0A and FF become
 * 0A-FF; a null array gives an empty string.
 */
using System.Text;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class IoUtils
    {
        public static string ByteArrayToHexString(byte[] ba)
        {
            if (ba == null) return string.Empty;
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            for (int i = 0; i < ba.Length; i++)
            {
                if (i > 0) hex.Append("-");
                byte b = ba[i];
                hex.AppendFormat("{0:X2}", b);
            }
            return hex.ToString();
        }
    }
}
