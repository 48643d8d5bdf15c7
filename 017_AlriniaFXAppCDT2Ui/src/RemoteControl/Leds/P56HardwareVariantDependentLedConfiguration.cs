/*
 * LED configurations that depend on the hardware variant. Default is value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Leds
{
    public enum P56HardwareVariantDependentLedConfiguration
    {
        Default,
        Usa,
        Configurable
    }
}
