namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Softing.Structs
{
    #region DOXYGEN_SLAVE_MODE_STRUCTS_C_API
    /// <summary>
    /// Local slave diagnosis indication.
    /// </summary>
    public class DpSlaveDiagCon
    {
        private TDpSlaveDiagCon _root;
        private byte[] _diag_data_buf;
        private TDpDiagData _diag_data;

        public DpSlaveDiagCon(byte[] buffer)
        {
            int offset;

            // offset is the 6-byte header size; the diagnostic bytes follow it.
            _root = Base.BytesToStruct<TDpSlaveDiagCon>(buffer, out offset);

            // The buffer copy is made only for a zero status and a non-empty length; otherwise
            // diag_data_buf stays null.
            if ((_root.diag_data_len > 0) && (_root.status == 0))
            {
                _diag_data_buf = new byte[_root.diag_data_len];

                // A buffer shorter than the announced length leaves diag_data_buf allocated but
                // all zero and skips the parsed diag_data as well.
                if ((buffer.Length - offset - _root.diag_data_len) < 0)
                {
                    return;
                }

                System.Array.Copy(buffer, offset, _diag_data_buf, 0, _root.diag_data_len);
            }

            // Six bytes are needed to fill TDpDiagData: three status bytes, master_add and the
            // 2-byte ident_number.
            if (_root.diag_data_len >= 6)
            {
                _diag_data = Base.BytesToStruct<TDpDiagData>(buffer, offset, out int offset2);
                // Swaps the two bytes of ident_number; a raw read of 0x3412 becomes 0x1234.
                byte error = (byte)((_diag_data.ident_number) >> 8);
                byte error2 = (byte)((_diag_data.ident_number) & 0xFF);
                _diag_data.ident_number = (ushort)((error2 << 8) + error);
            }
        }

        public ushort status => _root.status;

        /// <summary>
        /// Master address in slot number.
        /// </summary>
        public byte rem_add => _root.rem_add;

        /// <summary>
        /// Dummy.
        /// </summary>
        public byte dummy => _root.dummy;

        /// <summary>
        /// Length of new diagnostic data in max ChannelData.
        /// </summary>
        public ushort diag_data_len => _root.diag_data_len;

        /// <summary>
        /// Buffer for diagnosis data.
        /// </summary>
        public byte[] diag_data_buf => _diag_data_buf;

        public TDpDiagData diag_data => _diag_data;

        /// <summary>
        /// Layout of the first six diagnostic bytes; ident_number is swapped to the other byte
        /// order after reading.
        /// </summary>
        public struct TDpDiagData
        {
            public byte station_status_1;
            public byte station_status_2;
            public byte station_status_3;
            public byte master_add;
            public ushort ident_number;
        }

        #region Struct
        private struct TDpSlaveDiagCon
        {
            public ushort status;
            public byte rem_add;
            public byte dummy;
            public ushort diag_data_len;
        }
        #endregion
    }
    #endregion
}
