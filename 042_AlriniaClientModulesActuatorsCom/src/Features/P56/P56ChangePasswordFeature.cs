/*
 * Returns true when a P56 firmware version compares greater than or equal to 06.00.00, which sets
 * CanChangeUserLevelPassword in ActuatorFeaturesP56.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.P56
{
    public static class P56ChangePasswordFeature
    {
        private static readonly FirmwareVersion MinVersion = new FirmwareVersion("06.00.00");

        public static bool Validate(FirmwareVersion version)
        {
            return version >= MinVersion;
        }
    }
}
