/*
 * Converts between strings and bytes with ASCII encoding, where non-ASCII characters become '?',
 * and flattens ushort arrays into raw bytes.
 */
using System.Text;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class ByteHelper
    {
        public static string ByteArrayToString(byte[] arr)
        {
            var enc = new ASCIIEncoding();
            return enc.GetString(arr);
        }

        public static byte[] StringToByteArray(string str)
        {
            var enc = new System.Text.ASCIIEncoding();
            return enc.GetBytes(str);
        }

		public static byte[] GetBytes(ushort[] ushorts)
		{
			// Each ushort takes two bytes, copied in the host's byte order, so on a little-endian
			// machine 0x0102 becomes 02 01.
			var result = new byte[ushorts.Length * 2];
			System.Buffer.BlockCopy(ushorts, 0, result, 0, ushorts.Length * 2);
			return result;
		}
    }
}
