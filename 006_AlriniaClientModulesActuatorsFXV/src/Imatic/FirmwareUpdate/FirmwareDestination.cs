namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate
{
    /// <summary>
    /// The board memory a firmware file is browsed for.
    /// </summary>
    public enum FirmwareDestination
    {
        Baseboard_Bootflash,
        Baseboard_Flash,
        Displayboard_Bootflash,
        Displayboard_Flash,
        Interfaceboard_Bootflash,
        Interfaceboard_Flash,
        EncoderBoard_Flash
    }
}
