/*
 * Two-byte request: rem_add followed by a filler byte.
 */
using System.Runtime.InteropServices;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TDpSlaveDiagReq
    {
        public byte rem_add;
        public byte dummy;
    }
}
