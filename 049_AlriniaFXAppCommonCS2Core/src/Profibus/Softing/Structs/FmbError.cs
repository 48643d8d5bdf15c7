/*
 * Wraps error data as two 16-bit fields marshalled from the first four bytes of the buffer: an
 * unsigned class code followed by a signed additional detail.
 */
namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs
{
    /// <summary>
    /// Structure with error data.
    /// </summary>
    internal class FmbError
    {
        private TError _root;

        public FmbError(byte[] buffer)
        {
            int offset;
            _root = Base.BytesToStruct<TError>(buffer, out offset);
        }

        public ushort class_code => _root.class_code;

        public short add_detail => _root.add_detail;
        #region Struct
        private struct TError
        {
            public ushort class_code;
            public short add_detail;
        }

        #endregion
    }
}
