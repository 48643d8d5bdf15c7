/*
 * AC2 service fixed to the MPV variant; passwords, connection types and the type name are
 * inherited from DeviceInfoServiceAC2.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.AC2
{
    public class DeviceInfoServiceAC2_MPV : DeviceInfoServiceAC2
    {
        internal DeviceInfoServiceAC2_MPV(EmbeddedVersion embeddedVersion, DeviceIdentType deviceIdentType)
            : base(embeddedVersion, deviceIdentType, ProductVariantAC2.MPV)
        {

        }
    }
}
