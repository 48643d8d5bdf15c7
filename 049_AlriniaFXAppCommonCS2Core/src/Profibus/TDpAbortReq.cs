/*
 * Two-byte request block with subnet and reason, marshaled in declared order.
 */
using System.Runtime.InteropServices;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TDpAbortReq
    {
        public byte subnet;
        public byte reason;
    }
}
