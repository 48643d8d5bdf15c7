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
        /// <summary>
        /// Product kinds the asset-management status report rules (004) are written for, matched
        /// against the device type of a snapshot's configuration file. Explicit values, as above.
        /// </summary>
        [Description("Saex")]
        Saex = 70,
        [Description("Sar")]
        Sar = 71,
        [Description("Sarex")]
        Sarex = 72,
        [Description("Sareh")]
        Sareh = 73,
        [Description("Saeh")]
        Saeh = 74,
        [Description("Saro")]
        Saro = 75,
        [Description("Sarasota")]
        Sarasota = 76,
        [Description("SqrMultiturn")]
        SqrMultiturn = 77,
        [Description("SWB")]
        SWB = 78,
        [Description("SAV")]
        SAV = 79,
        [Description("AC_ActuatorsResources_DevGroup_Multiturn")]
        AC_ActuatorsResources_DevGroup_Multiturn = 80,
        [Description("AC_ActuatorsResources_DevGroup_Part_Turn")]
        AC_ActuatorsResources_DevGroup_Part_Turn = 81,
        [Description("AC_ActuatorsResources_DevGroup_Actuating_Elements")]
        AC_ActuatorsResources_DevGroup_Actuating_Elements = 82,
        [Description("Basic")]
        Basic = 83,
        [Description("Generic")]
        Generic = 84,
        [Description("All")]
        All = 85,
        [Description("Renlanix_1")]
        Renlanix_1 = 86,
        [Description("RENLANIX_Type_III")]
        RENLANIX_Type_III = 87,

        // Renlanix firmware update: products with a firmware entry of their own (AB_ACExC2 has a
        // fixed logic version, CC400 an integrated module, CC500 selects the MWG image).
        [Description("AB_ACExC2")]
        AB_ACExC2 = 88,
        [Description("CC400")]
        CC400 = 89,
        [Description("CC500")]
        CC500 = 90,

        // Device classes a snapshot file records as its device type.
        [Description("Actuator")]
        Actuator = 91,
        [Description("IO")]
        IO = 92,
        [Description("MobileActuator")]
        MobileActuator = 93,
        [Description("Bus")]
        Bus = 94,
        [Description("MotionControl")]
        MotionControl = 95,

        // Product types the CDT2 screens (017) name that the list above did not hold. They take the
        // next free numbers; no display or folder name is known for them here.
        [Description("A")]
        A = 96,
        [Description("AC_PRO_DUO")]
        AC_PRO_DUO = 97,
        [Description("Acv")]
        Acv = 98,
        [Description("Advanced")]
        Advanced = 99,
        [Description("CDT")]
        CDT = 100,
        [Description("CXM")]
        CXM = 101,
        [Description("Favas_CM")]
        Favas_CM = 102,
        [Description("GBD")]
        GBD = 103,
        [Description("Innovex")]
        Innovex = 104,
        [Description("Intelligent")]
        Intelligent = 105,
        [Description("IntelligentPlus")]
        IntelligentPlus = 106,
        [Description("LinearLite")]
        LinearLite = 107,
        [Description("Lite")]
        Lite = 108,
        [Description("MatrixDriveController")]
        MatrixDriveController = 109,
        [Description("NPosIoPro")]
        NPosIoPro = 110,
        [Description("NonRenlanix")]
        NonRenlanix = 111,
        [Description("Other")]
        Other = 112,
        [Description("P70S")]
        P70S = 113,
        [Description("PlantNode")]
        PlantNode = 114,
        [Description("ProfiAC")]
        ProfiAC = 115,
        [Description("ProfoxCE")]
        ProfoxCE = 116,
        [Description("R1")]
        R1 = 117,
        [Description("RST3")]
        RST3 = 118,
        [Description("RXP")]
        RXP = 119,
        [Description("RenlanixCdtPro")]
        RenlanixCdtPro = 120,
        [Description("Reserved")]
        Reserved = 121,
        [Description("SAX")]
        SAX = 122,
        [Description("SGM")]
        SGM = 123,
        [Description("SQ")]
        SQ = 124,
        [Description("Sav")]
        Sav = 125,
        [Description("Ultimate")]
        Ultimate = 126,
        [Description("Worcester")]
        Worcester = 127,
        [Description("Ws01")]
        Ws01 = 128,

    }
}
