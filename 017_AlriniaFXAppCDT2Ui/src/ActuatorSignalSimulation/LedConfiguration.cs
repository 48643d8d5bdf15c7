namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation
{
    /// <summary>
    /// LED colour configuration of the device, as read from its LED colour configuration parameter.
    /// The numbers follow the hardware variants the remote control LEDs tell apart: 0 the default
    /// (universal) colours, 1 the USA variant of an AC or the DortaNix variant, 2 the configurable
    /// colours of an AC.
    /// </summary>
    public enum LedConfiguration
    {
        ConfigurableUniversal = 0,
        UsaForAc2OrDortaNixForTigron = 1,
        ConfigurableForAc2 = 2
    }
}
