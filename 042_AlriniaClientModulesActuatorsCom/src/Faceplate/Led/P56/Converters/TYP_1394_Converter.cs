/*
 * Maps a raw colour number to an LED colour: 0 to Green, 1 to Blue and 2 to Violet. Null or any
 * other number gives None instead of throwing.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P56.Converters
{
    public static class TYP_1394_Converter
    {
        public static ActuatorLedColor ToLedColor(uint? value)
        {
            switch (value)
            {
                case 0:
                    return ActuatorLedColor.Green;
                case 1:
                    return ActuatorLedColor.Blue;
                case 2:
                    return ActuatorLedColor.Violet;
                default:
                    return ActuatorLedColor.None;
            }
        }
    }
}
