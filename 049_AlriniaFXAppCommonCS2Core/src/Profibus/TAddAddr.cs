/*
 * Four one-byte type and length fields, laid out sequentially for marshaling.
 */
using System.Runtime.InteropServices;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TAddAddr
    {
        public byte s_type;
        public byte s_len;
        public byte d_type;
        public byte d_len;
    }
}
