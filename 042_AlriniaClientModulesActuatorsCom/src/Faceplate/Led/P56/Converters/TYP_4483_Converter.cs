/*
 * Maps raw colour numbers 0 to 6 to LED colours, for example 2 to Red and 6 to LightBlue. Null and
 * any number outside that range give None. P173Leds uses it for the standard colour of LED1, LED2
 * and LED4 and for the DortaNix colour of LED1.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P56.Converters
{
    public class TYP_4483_Converter
    {
        public static ActuatorLedColor ToLedColor(uint? value)
        {
            switch (value)
            {
                case 0:
                    return ActuatorLedColor.White;
                case 1:
                    return ActuatorLedColor.Green;
                case 2:
                    return ActuatorLedColor.Red;
                case 3:
                    return ActuatorLedColor.Blue;
                case 4:
                    return ActuatorLedColor.Yellow;
                case 5:
                    return ActuatorLedColor.Orange;
                case 6:
                    return ActuatorLedColor.LightBlue;
                default:
                    return ActuatorLedColor.None;
            }
        }
    }
}
