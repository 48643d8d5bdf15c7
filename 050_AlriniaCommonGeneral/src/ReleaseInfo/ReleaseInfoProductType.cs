namespace Alrinia.Common.General.ReleaseInfo
{
    /// <summary>
    /// Product whose release information is requested; Undefined means none chosen.
    /// </summary>
    public enum ReleaseInfoProductType
    {
        Undefined,
        AC2,
        ProfoxStandard,
        TigronStandard,
        TigronSafety,
        RSTX100,
        SGx,
        MEC3,
        RP,
    }
}
