/*
 * Returns true when a P56 firmware version compares greater than or equal to 04.00.01, the same
 * minimum that ActuatorFeaturesP56 uses for parameter subscription.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.P56
{
    public static class P56ParameterMonitoringFeature
    {
        private static readonly FirmwareVersion MinVersion = new FirmwareVersion("04.00.01");

        public static bool Validate(FirmwareVersion version)
        {
            return version >= MinVersion;
        }
    }
}
