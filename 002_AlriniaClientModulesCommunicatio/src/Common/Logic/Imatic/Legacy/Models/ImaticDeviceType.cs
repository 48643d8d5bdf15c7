namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models
{
    /// <summary>
    /// Device type codes. The numeric values matter and must not be renumbered.
    /// </summary>
    public enum ImaticDeviceType
    {
        /// <summary>
        /// Undefined belongs to no plate group in DeviceTypeExtensions.
        /// </summary>
        Undefined = 0x0000,
        DIM01 = 0x01,
        DIM02 = 0x02,
        IMC01 = 0x03,
        IMC02 = 0x04,
        IMC04 = 0x05,
        IMC05 = 0x06,
        IMC06 = 0x07,
        IMC11 = 0x08,
        IMC14 = 0x09,
        IMC15 = 0x0a,
        IMC16 = 0x0b,
        IMC17 = 0x0c,
        IMC21 = 0x0d,
        IMCITF = 0x0e,
        EM6 = 0x0f,
        MWG_SD = 0x10,
        MWG_ST = 0x11
    }
}
