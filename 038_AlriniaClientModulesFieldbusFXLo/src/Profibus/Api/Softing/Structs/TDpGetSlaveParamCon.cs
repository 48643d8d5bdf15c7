namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Softing.Structs
{
    /// <summary>
    /// Five ushorts followed by four bytes give 14 bytes under the default sequential layout, so
    /// field order and types fix the layout.
    /// </summary>
    public struct TDpGetSlaveParamCon
    {
        public ushort status; // return value
        public ushort data_len; // length of config_data
        public ushort diag_entries; // diag data entries
        public ushort offset_inputs; // slave input offset in DP slave data map
        public ushort offset_outputs; // slave output offset in DP slave data map

        public byte number_inputs;  // number of inputs
        public byte number_outputs; // number of outputs
        public byte sl_flag;        // slave list flag --> device occupation indication as defined in the standard
        public byte slave_type;        // S5_TYP_SIMPLE ... see channel structure description
    }
}
