/*
 * Four one-byte fields, rem_add, slot_number, index and length, marshaled in order.
 */
using System.Runtime.InteropServices;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TDpReadReq
    {
        public byte rem_add;
        public byte slot_number;
        public byte index;
        public byte length;
    }
}
