namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs
{
    #region DOXYGEN_SLAVE_MODE_STRUCTS_C_API
    /// <summary>
    /// Confirmation of master to initiate service.
    /// </summary>
    internal class DpInitiateCon
    {
        /// <summary>
        /// Service access point address.
        /// </summary>
        internal struct TAddr
        {
            public byte api;
            public byte scl;
        }

        public TAddr src_addr;
        public TAddr dst_addr;

        private TDpInitiateCon _root;

        public DpInitiateCon(byte[] buffer)
        {
            int offset;

            // offset becomes the size of the fixed header; the source address record starts there.
            _root = Base.BytesToStruct<TDpInitiateCon>(buffer, out offset);
            // The destination record follows the source record, which takes s_len bytes; with
            // s_len 2 and a header of size h it starts at h + 2.
            src_addr = Base.BytesToStruct<TAddr>(buffer, offset, out int unusedOffset);
            dst_addr = Base.BytesToStruct<TAddr>(buffer, offset + _root.s_len, out unusedOffset);
        }

        /// <summary>
        /// Confirmation status.
        /// </summary>
        public ushort status => _root.status;

        /// <summary>
        /// Master address in slot_number.
        /// </summary>
        public byte rem_add => _root.rem_add;

        /// <summary>
        /// max length of telegram that can be sent.
        /// </summary>
        public byte max_len_data_unit => _root.max_len_data_unit;

        /// <summary>
        /// general DPV1 features supported.
        /// </summary>
        public byte[] features_supported => new byte[] { _root.features_supported1, _root.features_supported2 };

        /// <summary>
        /// profile specic DPV1 features supported.
        /// </summary>
        public byte profile_features_supported1 => _root.profile_features_supported1;

        /// <summary>
        /// Ident number of profile.
        /// </summary>
        public ushort profile_ident_number => _root.profile_ident_number;

        /// <summary>
        /// Source service access point 0 or 0x31 (only 2 master implemented and used).
        /// 0x31 = Api2MsInit.
        /// </summary>
        public byte s_type => _root.s_type;

        /// <summary>
        /// Length of source service access point in copied data.
        /// </summary>
        public byte s_len => _root.s_len;

        /// <summary>
        /// Destionation service access point or 0 (only 2 master are implemented).
        /// </summary>
        public byte d_type => _root.d_type;

        /// <summary>
        /// Length of destination service access point in telegram.
        /// </summary>
        public byte d_len => _root.d_len;
        #region Struct
        /// <summary>
        /// Fields up to d_len make up the fixed header; the variable-length address records follow
        /// it in the buffer.
        /// </summary>
        private struct TDpInitiateCon
        {
            public ushort status;
            public byte rem_add;
            public byte max_len_data_unit;
            public byte features_supported1;
            public byte features_supported2;
            public byte profile_features_supported1;
            public ushort profile_ident_number;
            public byte s_type;
            public byte s_len;
            public byte d_type;
            public byte d_len;
        }
        #endregion
    }
    #endregion
}
