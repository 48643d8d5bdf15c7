/*
 * Maps raw colour numbers 0 to White, 1 to Orange and 3 to Blue. Number 2 has no case, so it gives
 * None, as do null and any other number.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P56.Converters
{
    public static class TYP_5909_Converter
    {
        public static ActuatorLedColor ToLedColor(uint? value)
        {
            switch (value)
            {
                case 0:
                    return ActuatorLedColor.White;
                case 1:
                    return ActuatorLedColor.Orange;
                case 3:
                    return ActuatorLedColor.Blue;
                default:
                    return ActuatorLedColor.None;
            }
        }
    }
}
