namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models
{
    /// <summary>
    /// Profile file of the device that TorqueProfilesService.ReadProfileFile reads: the reference
    /// and the compare profile, each for the opening and the closing direction.
    /// </summary>
    public enum TorqueProfilesFile
    {
        Undefined,
        ReferenceOpen,
        ReferenceClose,
        CompareOpen,
        CompareClose
    }
}
