namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Common.Enums
{
    /// <summary>
    /// The Alrinia values are vendor statuses. The Namur values follow the NAMUR status categories.
    /// </summary>
    public enum DiagnosisStatus
    {
        Undefined,
        Ok,
        AlriniaWarning,
        AlriniaNotReadyRemote,
        AlriniaError,
        NamurFunctionControl,
        NamurMaintenanceRequired,
        NamurOutOfSpec,
        NamurFailure
    }
}
