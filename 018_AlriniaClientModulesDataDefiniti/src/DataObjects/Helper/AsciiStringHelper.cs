using System.Text;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Helper
{
    /// <summary>
    /// Converts between text and its ASCII bytes, one byte per character.
    /// </summary>
    public static class AsciiStringHelper
    {
        public static byte[] GetBytes(string value)
        {
            return value == null ? null : Encoding.ASCII.GetBytes(value);
        }

        public static string GetString(byte[] bytes)
        {
            return bytes == null ? null : Encoding.ASCII.GetString(bytes);
        }
    }
}
