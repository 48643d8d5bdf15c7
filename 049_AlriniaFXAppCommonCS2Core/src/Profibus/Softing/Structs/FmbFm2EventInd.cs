#pragma warning disable SA1600 // Elements should be documented

namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs
{
    /// <summary>
    /// Event indication for connection to slave (Struct not documented by Softing).
    /// </summary>
    public class FmbFm2EventInd
    {
        /// <summary>
        /// Only the leading 16-bit reason is decoded from the buffer.
        /// </summary>
        private TFmbFm2EventInd _root;

        public FmbFm2EventInd(byte[] buffer)
        {
            int offset;
            _root = Base.BytesToStruct<TFmbFm2EventInd>(buffer, out offset);
        }

        public ushort reason => _root.reason;
        #region Struct
        private struct TFmbFm2EventInd
        {
            public ushort reason;
        }
        #endregion
    }
}
