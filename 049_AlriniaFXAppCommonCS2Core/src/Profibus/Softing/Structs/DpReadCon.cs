/*
 * Wraps a DPV1 read confirmation: the six-byte header is marshalled from the start of the buffer,
 * and the payload that follows it is copied out into its own array.
 */
namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs
{
    #region  DOXYGEN_SLAVE_MODE_STRUCTS_C_API
    /// <summary>
    /// Confirmation of new read data according to DPV1 service-access-point.
    /// </summary>
    internal class DpReadCon
    {
        private TDpReadCon _root;
        private byte[] _data;

        public DpReadCon(byte[] buffer)
        {
            int offset;

            _root = Base.BytesToStruct<TDpReadCon>(buffer, out offset);
            // The header is a ushort plus four bytes with no padding, so offset is 6; with length
            // 4 the payload is buffer[6..9]. Array.Copy throws if the buffer is shorter than
            // offset plus length.
            _data = new byte[_root.length];
            System.Array.Copy(buffer, offset, _data, 0, _root.length);
        }

        public ushort status => _root.status;

        /// <summary>
        /// Master address in slot number.
        /// </summary>
        public byte rem_add => _root.rem_add;

        public byte slot_number => _root.slot_number;

        public byte index => _root.index;

        public byte length => _root.length;

        public byte[] data => _data;

        #region Struct
        private struct TDpReadCon
        {
            public ushort status;
            public byte rem_add;
            public byte slot_number;
            public byte index;
            public byte length;
        }
        #endregion
    }
    #endregion
}
