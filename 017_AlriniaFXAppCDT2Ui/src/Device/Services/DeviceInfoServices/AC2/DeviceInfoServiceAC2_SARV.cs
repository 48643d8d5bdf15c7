/*
 * AC2 service fixed to the SARV variant that reports the constant type name "ACV 01.2" instead of
 * the AC2 display name; all other behaviour is inherited.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.AC2
{
    public class DeviceInfoServiceAC2_SARV : DeviceInfoServiceAC2
    {
        public override string DeviceTypeName { get; } = "ACV 01.2";

        internal DeviceInfoServiceAC2_SARV(EmbeddedVersion embeddedVersion, DeviceIdentType deviceIdentType)
            : base(embeddedVersion, deviceIdentType, ProductVariantAC2.SARV)
        {

        }
    }
}
