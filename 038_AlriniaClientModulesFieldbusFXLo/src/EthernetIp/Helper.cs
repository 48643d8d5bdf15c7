using System;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// Small helpers of the EtherNet/IP driver: debug output, byte and address conversion and
    /// waiting on a condition.
    /// </summary>
    internal static class Helper
    {
        public static void DebugLine(string msg)
        {
            Debug.WriteLine($"[{DateTime.Now:HH:mm:ss.fff}] EthernetIp: {msg}");
        }

        /// <summary>
        /// The address value holds the four address bytes in wire order (as IPAddress(long) reads it).
        /// </summary>
        public static string GetIpAddress(uint address)
        {
            return new IPAddress(address).ToString();
        }

        public static string GetString(byte[] data)
        {
            return data == null ? string.Empty : BitConverter.ToString(data);
        }

        /// <summary>
        /// Reads a little-endian 32-bit value at the offset.
        /// </summary>
        public static uint GetUint(byte[] data, int offset)
        {
            return (uint)(data[offset] | (data[offset + 1] << 8) | (data[offset + 2] << 16) | (data[offset + 3] << 24));
        }

        public static ushort GetUshort(byte[] data, int offset)
        {
            return (ushort)(data[offset] | (data[offset + 1] << 8));
        }

        /// <summary>
        /// Waits until the condition holds or the timeout (ms) has passed; true if the condition holds.
        /// </summary>
        public static async Task<bool> WaitAsync(int timeout, Func<bool> condition)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                var rest = timeout - (int)sw.ElapsedMilliseconds;
                if (rest <= 0)
                    return false;
                await Task.Delay(Math.Min(rest, 10));
            }
            return true;
        }
    }
}
