using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes
{
    /// <summary>
    /// One bit of the 32-bit feature filter (data object 1/0x94/0); a menu item with a FILTER mask
    /// is shown only when the device's feature filter has one of its bits set. Bit 9 (512) is
    /// simulation.
    /// </summary>
    [Flags]
    public enum Filter : uint
    {
        Feature00 = 1u << 0,
        Feature01 = 1u << 1,
        Feature02 = 1u << 2,
        Feature03 = 1u << 3,
        Feature04 = 1u << 4,
        Feature05 = 1u << 5,
        Feature06 = 1u << 6,
        Feature07 = 1u << 7,
        Feature08 = 1u << 8,
        Feature09 = 1u << 9,
        Feature10 = 1u << 10,
        Feature11 = 1u << 11,
        Feature12 = 1u << 12,
        Feature13 = 1u << 13,
        Feature14 = 1u << 14,
        Feature15 = 1u << 15,
        Feature16 = 1u << 16,
        Feature17 = 1u << 17,
        Feature18 = 1u << 18,
        Feature19 = 1u << 19,
        Feature20 = 1u << 20,
        Feature21 = 1u << 21,
        Feature22 = 1u << 22,
        Feature23 = 1u << 23,
        Feature24 = 1u << 24,
        Feature25 = 1u << 25,
        Feature26 = 1u << 26,
        Feature27 = 1u << 27,
        Feature28 = 1u << 28,
        Feature29 = 1u << 29,
        Feature30 = 1u << 30,
        Feature31 = 1u << 31
    }
}
