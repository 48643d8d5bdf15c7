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
        AutoMax = TorqueFileSubType.AutoMax
    }
}
