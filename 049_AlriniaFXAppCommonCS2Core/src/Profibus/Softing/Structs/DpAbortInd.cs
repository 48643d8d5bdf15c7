namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs
{
    #region DOXYGEN_SLAVE_MODE_STRUCTS_C_API
    /// <summary>
    /// Abort indication received on application interface.
    /// </summary>
    internal class DpAbortInd
    {
        /// <summary>
        /// Header decoded once in the constructor; the properties only read this copy.
        /// </summary>
        private TDpAbortInd _root;

        public DpAbortInd(byte[] buffer)
        {
            int offset;
            _root = Base.BytesToStruct<TDpAbortInd>(buffer, out offset);
        }

        /// <summary>
        /// Indicates whether the indication was locally generated (value = 0x01) by the PROFIBUS component or was
        /// received (value = 0x00) from a remote station (e.g. in the case that the listen stopped because
        /// of the sent FDL Address and Status being changed).
        /// </summary>
        public byte locally_generated => _root.locally_generated;

        /// <summary>
        /// Indicates if the application interface to which the indication is addressed is of type FMB.
        /// Subnet 0x00 = local DP (used for slave mode) && Subnet 0xFF = FMB.
        /// </summary>
        public byte subnet => _root.subnet;

        /// <summary>
        /// Cause which created this indication.
        /// See DpErrorConstants.DpStatus16ConstantE.
        /// </summary>
        public byte reason => _root.reason;

        /// <summary>
        /// Padding byte that keeps additional_detail at offset 4.
        /// </summary>
        public byte dummy => _root.dummy;

        public ushort additional_detail => _root.additional_detail;

        #region Struct
        /// <summary>
        /// Field order must match the byte layout of the indication: three status bytes and a
        /// padding byte, then a 16-bit detail value at offset 4.
        /// </summary>
        private struct TDpAbortInd
        {
            public byte locally_generated;
            public byte subnet;
            public byte reason;
            public byte dummy;
            public ushort additional_detail;
        }
        #endregion
    }
    #endregion
}
