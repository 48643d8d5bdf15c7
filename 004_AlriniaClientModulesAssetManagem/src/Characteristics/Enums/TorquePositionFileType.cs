namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums
{
    /// <summary>
    /// The header file number of a torque-position file read as its kind (same numbers as
    /// <see cref="TorqueFileSubType"/>).
    /// </summary>
    public enum TorquePositionFileType : ushort
    {
        Manual1 = TorqueFileSubType.Manual1,
        Manual2 = TorqueFileSubType.Manual2,
        Manual3 = TorqueFileSubType.Manual3,
        Automatic = TorqueFileSubType.Automatic,
        Average = TorqueFileSubType.Average,
        Reference = TorqueFileSubType.Reference,
        Compare = TorqueFileSubType.Comparison,
        AutoMin = TorqueFileSubType.AutoMin,
        AutoMax = TorqueFileSubType.AutoMax,
        // File numbers the torque profiles of CDT2 (017) take charts from, whose numbers are not
        // known here: they take numbers at the top of the range that no chart file header holds,
        // until the real numbers are filled in.
        TRQx = 65534,
        POS3 = 65535
    }
}
