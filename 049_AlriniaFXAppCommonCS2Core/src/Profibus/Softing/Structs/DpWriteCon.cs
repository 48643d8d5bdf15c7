/*
 * Wraps a DPV1 write confirmation as a 6-byte header marshalled from the start of the buffer;
 * unlike the read confirmation, no data payload is copied.
 */
namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs
{
    #region DOXYGEN_SLAVE_MODE_STRUCTS_C_API
    internal class DpWriteCon
    {
        private TDpWriteCon _root;

        public DpWriteCon(byte[] buffer)
        {
            int offset;
            _root = Base.BytesToStruct<TDpWriteCon>(buffer, out offset);
        }

        public ushort status => _root.status;

        public byte rem_add => _root.rem_add;

        public byte slot_number => _root.slot_number;

        public byte index => _root.index;

        /// <summary>
        /// length is only reported from the header; bytes after offset 6 are never read.
        /// </summary>
        public byte length => _root.length;

        #region Struct
        private struct TDpWriteCon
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
