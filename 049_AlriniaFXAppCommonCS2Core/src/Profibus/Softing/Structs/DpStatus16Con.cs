/*
 * Wraps a confirmation that carries only a 16-bit status, marshalled from the first two bytes of
 * the buffer; any further bytes are ignored.
 */
namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs
{
    #region DOXYGEN_SLAVE_MODE_STRUCTS_C_API
    /// <summary>
    /// Common status indication from profibus component.
    /// </summary>
    public class DpStatus16Con
    {
        private TDpStatus16Con _root;

        public DpStatus16Con(byte[] buffer)
        {
            int offset;
            // offset comes back as 2 and is not used.
            _root = Base.BytesToStruct<TDpStatus16Con>(buffer, out offset);
        }

        public ushort status => _root.status;

        #region Struct
        private struct TDpStatus16Con
        {
            public ushort status;
        }
        #endregion
    }
    #endregion
}
