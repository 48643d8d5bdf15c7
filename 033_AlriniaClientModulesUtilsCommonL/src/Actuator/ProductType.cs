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
        [Description("Multi")]
        Multi,
        [Description("PlusMatic")]
        PlusMatic,
        /// <summary>
        /// Older names for existing products: AC and Renlanix name the AC 01.2 (AC2), the main
        /// product of the Renlanix data definitions; MULTIGO is PROFOX (checked against the
        /// PROFOX type parameter).
        /// </summary>
        [Description("AC2")]
        AC = AC2,
        [Description("AC2")]
        Renlanix = AC2,
        [Description("PROFOX")]
        MULTIGO = PROFOX,
        /// <summary>
        /// Undefined is Unknown, the name the status report rules and the Imatic definition use.
        /// </summary>
        [Description("Unknown")]
        Undefined = Unknown,
        /// <summary>
        /// Real devices (not simulations), used by the data definition views to pick the origin icon.
        /// Explicit values, so that aliases above do not make them repeat another member's number.
        /// </summary>
        [Description("ActuatorHardware")]
        ActuatorHardware = 40,
        [Description("SGxiMaticHardware")]
        SGxiMaticHardware = 41,
        [Description("IQrangHardware")]
        IQrangHardware = 42,
        /// <summary>
        /// Actuator kinds a firmware card is written for: with an integral control (optionally
        /// including positioner or fieldbus) or without one. Explicit values, as above.
        /// </summary>
        [Description("ActuatorWithoutControl")]
        ActuatorWithoutControl = 50,
        [Description("ActuatorWithControl")]
        ActuatorWithControl = 51,
        [Description("ActuatorWithControlIncludingPositioner")]
        ActuatorWithControlIncludingPositioner = 52,
        [Description("ActuatorWithControlIncludingFieldbus")]
        ActuatorWithControlIncludingFieldbus = 53,
        /// <summary>
        /// Seven family (devices of DeviceIdentType.Actuator): SEVEN and the three kinds after it
        /// (Sa, Sqexc, SSA) are taken by the Seven actuator factory, as is ACTUATOR_SSA. Explicit
        /// values, in this order, because the factory checks the range SEVEN to SEVEN + 3.
        /// </summary>
        [Description("SEVEN")]
        SEVEN = 60,
        [Description("SA")]
        Sa = 61,
        [Description("SQEXC")]
        Sqexc = 62,
        [Description("SSA")]
        SSA = 63,
        [Description("ACTUATOR_SSA")]
        ACTUATOR_SSA = 64,

    }
}
