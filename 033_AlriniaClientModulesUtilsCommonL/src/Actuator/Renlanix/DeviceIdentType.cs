namespace Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix
{
    /// <summary>
    /// Numeric values come from the device and are cast directly from int, so existing numbers must
    /// not change; 22, 26 and 36 to 74 are unused.
    /// </summary>
    public enum DeviceIdentType
    {
        Unknown = -1,
        INVALID = Unknown,
        AC1 = 0,
        AC2 = 1,
        SGx = 2,
        PRISANIA_Ectron = 3,
        PRISANIA_Profitron = 4,
        EPAC1_V3 = 5,
        iMatic_V003 = 6,
        iMatic_V005 = 7,
        MaticC = 8,
        MAticC_V005 = 9,
        EPAC2 = 10,
        SchubN = 11,
        SchubR = 12,
        AC2_FQM = 13,
        PROFOX = 14,
        TIGRON = 15,
        MEC3 = 16,
        SchwenkN = 17,
        SchwenkR = 18,
        RSTX100 = 19,
        Rotork = 20,
        SEVEN_PR = 21,
        TIGRON_Safety = 23,
        AC2_Facelift = 24,
        AC2_Facelift_FQM = 25,
        TIGRON_Safety_AI = 27,
        // Actuator series a PROFIBUS slave reports by its PROFIBUS ident number (049
        // ProfibusInterface maps 3151/3261, 3191, 4420/4421, 4422, 1485 and 1842 to these).
        Sa = 28,
        [System.Obsolete("Replaced by SqExC/SqExI.")]
        SaExC = 29,
        [System.Obsolete("Replaced by SqExC/SqExI.")]
        SaExCBasic = 30,
        SqExI = 31,
        SqExC = 32,
        [System.Obsolete("Old type 3 operating device.")]
        Type3Op = 33,
        [System.Obsolete("Replaced by SarSeries.")]
        SamSeries = 34,
        SarSeries = 35,
        AM_01_00 = 75,
        AM_01_0x = 90,
        /// <summary>
        /// Generic actuator: set in code for Seven devices, whose order number names no ident
        /// type; not a number a device reports.
        /// </summary>
        Actuator = 100,

        // Device idents the CDT2 device lists (017) name whose ident codes are not known here:
        // negative values that no device reports (like Unknown) until the real codes are filled
        // in. MapToProductVariant gives each the Renlanix product (AC2) without a variant.
        RenlanixActuator231 = -2,
        RenlanixActuator232 = -3,
        RenlanixActuatorVariant23_2 = -4,
        RenlanixActuatorVariant06_4 = -5,
        RenlanixActuatorVariant61_4 = -6,
        RenlanixActuatorVariant22_2Beta = -7,
        RenlanixActuatorVariant18_2 = -8
    }
}
