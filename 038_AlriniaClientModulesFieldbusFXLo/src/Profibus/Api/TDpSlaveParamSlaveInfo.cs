using System.Runtime.InteropServices;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Filled in by marshaling; the ushort fields come first, so their order must not change.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TDpSlaveParamSlaveInfo
    {
        public ushort status;
        public ushort data_len;
        public ushort diag_entries;
        public ushort offset_inputs;
        public ushort offset_outputs;
        public byte number_inputs;
        public byte number_outputs;
        public byte sl_flag;
        public byte slave_type;
    }
}
