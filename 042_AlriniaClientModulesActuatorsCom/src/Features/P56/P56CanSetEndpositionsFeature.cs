/*
 * Returns true when a P56 firmware version compares greater than or equal to 05.10.00;
 * ActuatorFeaturesP56 uses the result for the sense-of-rotation flag.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.P56
{
    public class P56CanSetEndpositionsFeature
    {
        private static readonly FirmwareVersion MinVersion = new FirmwareVersion("05.10.00");

        public static bool Validate(FirmwareVersion version)
        {
            return version >= MinVersion;
        }
    }
}
