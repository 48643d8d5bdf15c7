/*
 * AC2 service fixed to the Hydraulic variant; passwords, connection types and everything else are
 * inherited from DeviceInfoServiceAC2.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.AC2
{
    public class DeviceInfoServiceAC2_Hydraulic : DeviceInfoServiceAC2
    {
        internal DeviceInfoServiceAC2_Hydraulic(EmbeddedVersion embeddedVersion, DeviceIdentType deviceIdentType)
            : base(embeddedVersion, deviceIdentType, ProductVariantAC2.Hydraulic)
        {

        }
    }
}
