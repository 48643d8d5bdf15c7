namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums
{
    /// <summary>
    /// File numbers of torque-position files: which recording a file holds.
    /// </summary>
    public enum TorqueFileSubType : ushort
    {
        Manual1 = 1,
        Manual2 = 2,
        Manual3 = 3,
        Automatic = 4,
        Average = 5,
        Reference = 6,
        Comparison = 7,
        AutoMin = 8,
        AutoMax = 9,
        ProfileLive = 10,
        ProfileMax1 = 11,
        ProfileMax2 = 12,
        ProfileMax3 = 13,
        ProfileMax4 = 14,
        ProfileMaxLimit = 15
    }
}
