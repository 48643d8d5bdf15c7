namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models
{
    /// <summary>
    /// Firmware kinds used by the download flow.
    /// </summary>
    public enum FirmwareType
    {
        Application,
        Bootloader,
        BootloaderHard,

        /// <summary>
        /// Images of the boards the legacy updaters serve: base plate application variants,
        /// base plate images and bootloader, display plate bootloader and interface application.
        /// </summary>
        Basic,
        GenericMA,
        GenericNcRc,
        GenericSaVM,
        GenericSaVm2,
        GenericMATOP,
        GenericRedundance,
        EJA,
        AvSRefer,
        AvMRefer,
        ByPassS,
        ByPassM,
        AsSOpenClose,
        AsSOpenCloseRemote,
        AsMOpenClose,
        AsMOpenCloseRemote,
        PLIgOC,
        PLIgRF,
        InitialImageGroup1,
        InitialImageGroup2,
        InitialImageGroup3,
        InitialImageGroup4,
        UpdateImageGroup1,
        UpdateImageGroup2,
        UpdateImageGroup4,
        BasePlateImage,
        BasePlateBootloader,
        BootloaderDisplayPlate,
        InterfaceApplication
    }
}
