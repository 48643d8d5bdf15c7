/*
 * Four one-byte fields marshaled in order; the trailing dummy byte makes the size four.
 */
using System.Runtime.InteropServices;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TDpActParamReq
    {
        public byte rem_add;
        public byte area_code;
        public byte activate;
        public byte dummy;
    }
}
