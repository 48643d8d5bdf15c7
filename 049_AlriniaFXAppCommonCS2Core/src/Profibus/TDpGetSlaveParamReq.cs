/*
 * Two-byte request block: identifier then rem_add, in this order.
 */
using System.Runtime.InteropServices;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TDpGetSlaveParamReq
    {
        public byte identifier;
        public byte rem_add;
    }
}
