namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Softing.Structs
{
    #region DOXYGEN_SLAVE_MODE_STRUCTS_API
    /// <summary>
    /// Get slave diagnosis confirmation.
    /// </summary>
    public class DpGetSlaveDiagCon
    {
        /// <summary>
        /// Decoded header; ident_number is stored already byte-swapped by the constructor.
        /// </summary>
        private TDpGetSlaveDiagCon _root;

        public DpGetSlaveDiagCon(byte[] buffer)
        {
            int offset;
            // The first ten bytes fill the fields up to master_add; ident_number follows at offset
            // 10.
            _root = Base.BytesToStruct<TDpGetSlaveDiagCon>(buffer, out offset);
            // Copy high and low identNumber to get correct byte ordering
            _root.ident_number = (ushort)((((byte)(_root.ident_number & 0xFF)) << 8) | (_root.ident_number >> 8));
        }

        public ushort status => _root.status;

        public byte rem_add => _root.rem_add;

        public byte dummy => _root.dummy;

        /// <summary>
        /// Number of diagnostic entries.
        /// </summary>
        public short diag_entries => _root.diag_entries;

        /// <summary>
        /// Length of diagnostic data in max ChannelData.
        /// </summary>
        public ushort diag_data_len => _root.diag_data_len;

        /// <summary>
        /// Station status 1.
        /// </summary>
        public byte station_status_1 => _root.station_status_1;

        /// <summary>
        /// Station status 2.
        /// </summary>
        public byte station_status_2 => _root.station_status_2;

        /// <summary>
        /// Station status 3.
        /// </summary>
        public byte station_status_3 => _root.station_status_3;

        /// <summary>
        /// FDL address of master.
        /// </summary>
        public byte master_add => _root.master_add;

        /// <summary>
        /// Ident number.
        /// </summary>
        public ushort ident_number => _root.ident_number;
        #region Struct
        /// <summary>
        /// Field order fixes the byte offsets: status 0, rem_add 2, diag_entries 4, diag_data_len
        /// 6, station statuses 8 to 10, master_add 11, ident_number 12.
        /// </summary>
        private struct TDpGetSlaveDiagCon
        {
            public ushort status;
            public byte rem_add;
            public byte dummy;
            public short diag_entries;
            public ushort diag_data_len;
            public byte station_status_1;
            public byte station_status_2;
            public byte station_status_3;
            public byte master_add;
            public ushort ident_number;
        }
        #endregion
    }
    #endregion
}
