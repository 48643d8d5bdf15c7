/*
 * Decides whether a P173 firmware version supports the end-position feature, returning true when
 * the version compares greater than or equal to 01-01.02.00.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.P173
{
    public class P173CanSetEndpositionsFeature
    {
        private static readonly FirmwareVersion MinVersion = new FirmwareVersion("01-01.02.00");

        public static bool Validate(FirmwareVersion version)
        {
            return version >= MinVersion;
        }
    }
}
