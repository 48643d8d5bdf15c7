using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Softing.Structs;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs
{
    /// <summary>
    /// Master repsonse on master get slave parameter (Struct not documented by Softing).
    /// </summary>
    internal class DpGetSlaveParamCon
    {
        /// <summary>
        /// Exposes the raw struct, whose layout is defined with TDpGetSlaveParamCon.
        /// </summary>
        public TDpGetSlaveParamCon Struct { get; private set; }

        public DpGetSlaveParamCon(byte[] buffer)
        {
            int offset;
            Struct = Base.BytesToStruct<TDpGetSlaveParamCon>(buffer, out offset);
        }
    }
}
