using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// The trailing dummy byte pads the struct to 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TDpActParamReq
    {
        public byte rem_add;
        public byte area_code;
        public byte activate;
        public byte dummy;
    }
}
