/*
 * Turns the raw value of an LED color parameter into a faceplate color for P56Leds, where it
 * serves LED3 at configuration value 2; null or anything above 2 gives Black.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P56.Converters
{
    public static class TYP_1390_Converter
    {
        public static ActuatorLedColor ToLedColor(uint? value)
        {
            return value switch
            {
                0 => ActuatorLedColor.Red,
                1 => ActuatorLedColor.Green,
                2 => ActuatorLedColor.Blue,
                _ => ActuatorLedColor.Black
            };
        }
    }
}
