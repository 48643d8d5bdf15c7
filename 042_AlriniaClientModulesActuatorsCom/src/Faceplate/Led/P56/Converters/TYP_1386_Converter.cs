/*
 * Turns the raw value of an LED color parameter into a faceplate color; P56Leds uses it for both
 * LED2 and LED4, and null or any value above 2 gives Black.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P56.Converters
{
    public static class TYP_1386_Converter
    {
        public static ActuatorLedColor ToLedColor(uint? value)
        {
            return value switch
            {
                0 => ActuatorLedColor.Red,
                1 => ActuatorLedColor.Orange,
                2 => ActuatorLedColor.Turquoise,
                _ => ActuatorLedColor.Black
            };
        }
    }
}
