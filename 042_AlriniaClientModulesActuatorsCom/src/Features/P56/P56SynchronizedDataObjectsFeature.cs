/*
 * Returns true when a P56 firmware version compares greater than or equal to 04.06.00;
 * ActuatorFeaturesP56 stores the result as SynchronizedDataObjectsSupported.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.P56
{
    public static class P56SynchronizedDataObjectsFeature
    {
        private static readonly FirmwareVersion MinVersion = new FirmwareVersion("04.06.00");

        public static bool Validate(FirmwareVersion version)
        {
            return version >= MinVersion;
        }
    }
}
