/*
 * Returns true when a P56 firmware version compares greater than or equal to 03.04.01;
 * ActuatorFeaturesP56 stores the result as CanSimulate.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.P56
{
    public class P56CanSimulateFeature
    {
        private static readonly FirmwareVersion MinVersion = new FirmwareVersion("03.04.01");

        public static bool Validate(FirmwareVersion version)
        {
            return version >= MinVersion;
        }
    }
}
