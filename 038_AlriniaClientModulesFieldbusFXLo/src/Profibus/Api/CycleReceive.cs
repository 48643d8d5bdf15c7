using System;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Event data of one cyclic receive pass of the board.
    /// </summary>
    public class CycleReceive : EventArgs
    {
    }
}
