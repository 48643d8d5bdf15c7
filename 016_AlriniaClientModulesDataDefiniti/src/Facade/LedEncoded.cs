using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade
{
    /// <summary>
    /// The LED byte of the actual value array (byte 0x15), one bit per LED of the local control
    /// panel.
    /// </summary>
    [Flags]
    public enum LedEncoded : byte
    {
        None = 0,
        Led1 = 1 << 0,
        Led2 = 1 << 1,
        Led3 = 1 << 2,
        Led4 = 1 << 3,
        Led5 = 1 << 4,
        Led6 = 1 << 5,
        Led7 = 1 << 6,
        Led8 = 1 << 7
    }
}
