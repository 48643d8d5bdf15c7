/*
 * Maps raw colour numbers 0 to Blue, 1 to White and 2 to Yellow, with None for null or any other
 * number. P173Leds uses it for the DortaNix colour of LED3 and LED5.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P56.Converters
{
    public static class TYP_5913_Converter
    {
        public static ActuatorLedColor ToLedColor(uint? value)
        {
            switch (value)
            {
                case 0:
                    return ActuatorLedColor.Blue;
                case 1:
                    return ActuatorLedColor.White;
                case 2:
                    return ActuatorLedColor.Yellow;
                default:
                    return ActuatorLedColor.None;
            }
        }
    }
}
