/*
 * Maps an actuator LED color value to the WPF color used to paint it, returning null when the LED
 * is off so callers can treat that as having no on-color.
 */
using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using System.Windows.Media;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl.UserControls.Led
{
    public class LedBrushFactory
    {
        /// <summary>
        /// Static and stateless, so it can be passed directly as a selector, as in
        /// Select(LedBrushFactory.Create).
        /// </summary>
        public static Color? Create(ActuatorLedColor actuatorLedColor)
        {
            switch (actuatorLedColor)
            {
                case ActuatorLedColor.Red:
                    return Colors.Red;
                case ActuatorLedColor.Orange:
                    return Colors.Gold;
                case ActuatorLedColor.Green:
                    return Colors.LimeGreen;
                case ActuatorLedColor.YellowGreen:
                    return Colors.YellowGreen;
                case ActuatorLedColor.Blue:
                    return Colors.DodgerBlue;
                case ActuatorLedColor.LightBlue:
                    return Colors.Cyan;
                case ActuatorLedColor.Violet:
                    return Colors.Magenta;
                case ActuatorLedColor.Lila:
                    return Colors.DarkViolet;
                case ActuatorLedColor.Flashing:
                    return Colors.Orange;
                case ActuatorLedColor.White:
                    return Colors.White;
                case ActuatorLedColor.Off:
                    return null;
                // Off is the only value that yields null; any enum value not listed, including a
                // cast integer, throws ArgumentOutOfRangeException.
                default: throw new ArgumentOutOfRangeException(nameof(actuatorLedColor), actuatorLedColor, null);
            }
        }
    }
}
