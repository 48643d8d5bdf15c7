using System;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Input process data read from the board for one slave.
    /// </summary>
    public class ProcDataInfo : EventArgs
    {
        public Byte[] ProcData { get; set; }
    }
}
