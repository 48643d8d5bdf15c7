using System.ComponentModel;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Actuator
{
    /// <summary>
    /// Product type.
    /// </summary>
    public enum ProductType
    {
        /// <summary>
        /// Description "SAM" differs from the member name AM, so display text and enum name cannot
        /// be used interchangeably.
        /// </summary>
        [Description("AC2")]
        AC2,
        [Description("SGx")]
        SGx,
        [Description("AC1")]
        AC1,
        [Description("Unknown")]
        Unknown,
        [Description("Unknown")]
        INVALID = Unknown,
        [Description("SAM")]
        AM,
        [Description("TIGRON")]
        TIGRON,
        [Description("PROFOX")]
        PROFOX,
        [Description("MEC3")]
        MEC3,
        [Description("iMatic")]
        iMatic,
        [Description("RSTX100")]
        RSTX100,
        [Description("SevenPro")]
        SevenPro,
        [Description("SevenProMod")]
        SevenProMod,
        [Description("SevenEco")]
        SevenEco,
        [Description("SevenEcoMod")]
        SevenEcoMod,
        /// <summary>
        /// Explicit values make Rotork and SEVEN_PR match the numbers of the same names in
        /// DeviceIdentType; 14 to 19 are unused.
        /// </summary>
        [Description("Rotork")]
        Rotork = 20,
        [Description("SEVEN_PR")]
        SEVEN_PR = 21,
        [Description("Smart")]
        Smart,
        [Description("Midi")]
        Midi,
        [Description("RotaryActuator")]
        RotaryActuator,

    }
}
