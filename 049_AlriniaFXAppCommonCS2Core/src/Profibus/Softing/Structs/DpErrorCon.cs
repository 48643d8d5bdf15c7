namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs
{
    #region DOXYGEN_SLAVE_MODE_STRUCTS_C_API
    /// <summary>
    /// Confirmation for a negative acknowledgement according to DPV1 service-access-point.
    /// </summary>
    public class DpErrorCon
    {
        /// <summary>
        /// Holds the decoded header; the enum properties cast its raw bytes without checking them.
        /// </summary>
        private TDpErrorCon _root;

        public DpErrorCon(byte[] buffer)
        {
            int offset;
            _root = Base.BytesToStruct<TDpErrorCon>(buffer, out offset);
        }

        /// <summary>
        /// Raw status word as delivered in the buffer.
        /// </summary>
        public ushort status => _root.status;

        /// <summary>
        /// Master address in slot number.
        /// </summary>
        public byte rem_add => _root.rem_add;

        /// <summary>
        /// A byte not listed in DpDecodeErrorE still casts and shows as a plain number.
        /// </summary>
        public DpDecodeErrorE ErrorDecode => (DpDecodeErrorE)_root.error_decode;

        /// <summary>
        /// Values outside DpCode1ErrorE are passed through unchanged as plain numbers.
        /// </summary>
        public DpCode1ErrorE ErrorCode1 => (DpCode1ErrorE)_root.error_code_1;

        public byte error_code_2 => _root.error_code_2;

        /// <summary>
        /// Error code 1.
        /// See DpErrorConstants.DpCode1ErrorE.
        /// </summary>
        public enum DpCode1ErrorE : int
        {
            /// <summary>
            /// Read error
            /// </summary>
            ApplRead = 0xA0,

            /// <summary>
            /// Write error
            /// </summary>
            ApplWrite = 0xA1,

            /// <summary>
            /// Module failure
            /// </summary>
            ApplModuleFailure = 0xA2,

            /// <summary>
            /// Version conflict
            /// </summary>
            ApplVersionConflict = 0xA8,

            /// <summary>
            /// Feature not supported
            /// </summary>
            ApplFeature = 0xA9,

            /// <summary>
            /// Invalid index
            /// </summary>
            AccInvalidIndex = 0xB0,

            /// <summary>
            /// Invalid length
            /// </summary>
            AccInvalidLength = 0xB1,

            /// <summary>
            /// Invalid slot
            /// </summary>
            AccInvalidSlot = 0xB2,

            /// <summary>
            /// Type conflict
            /// </summary>
            AccTypeConflict = 0xB3,

            /// <summary>
            /// Invalid area
            /// </summary>
            AccInvalidArea = 0xB4,

            /// <summary>
            /// State conflict
            /// </summary>
            AccStateConflict = 0xB5,

            /// <summary>
            /// Access denied
            /// </summary>
            AccAccessDenied = 0xB6,

            /// <summary>
            /// Invalid range
            /// </summary>
            AccInvalidRange = 0xB7,

            /// <summary>
            /// Invalid parameter
            /// </summary>
            AccInvalidParam = 0xB8,

            /// <summary>
            /// Invalid type
            /// </summary>
            AccInvalidType = 0xB9,

            /// <summary>
            /// Read constraint conflict
            /// </summary>
            ResReadConflict = 0xC0,

            /// <summary>
            /// Write constraint conflict
            /// </summary>
            ResWriteConflict = 0xC1,

            /// <summary>
            /// Resource is busy
            /// </summary>
            ResBusy = 0xC2,

            /// <summary>
            /// No resource
            /// </summary>
            ResUnavailable = 0xC3
        }

        /// <summary>
        /// Decode error according to negative acknowledgement service.
        /// See FmbConstants.FmbError3ConstantE.
        /// </summary>
        public enum DpDecodeErrorE : int
        {
            /// <summary>
            /// Generic DPV1 service
            /// </summary>
            DPV1 = 0x80,

            /// <summary>
            /// Field message service
            /// </summary>
            FMS = 0xFE,

            /// <summary>
            /// HART application service
            /// </summary>
            HART = 0xFF,
        }
        #region Struct
        /// <summary>
        /// Layout: 16-bit status, then remote address, decode byte and two error code bytes, six
        /// bytes in all; the order of the fields must not change.
        /// </summary>
        private struct TDpErrorCon
        {
            public ushort status;
            public byte rem_add;
            public byte error_decode;
            public byte error_code_1;
            public byte error_code_2;
        }
        #endregion
    }
    #endregion
}
