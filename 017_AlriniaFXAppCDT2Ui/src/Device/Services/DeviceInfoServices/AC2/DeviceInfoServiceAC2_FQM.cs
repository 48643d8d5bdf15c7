/*
 * AC2 service with the Standard variant whose DeviceTypeName appends " - FQM" to the AC2 display
 * name. The text is computed once, when the instance is created.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.AC2
{
    public class DeviceInfoServiceAC2_FQM : DeviceInfoServiceAC2
    {
        public override string DeviceTypeName { get; } = $"{DeviceName} - FQM";

        internal DeviceInfoServiceAC2_FQM(EmbeddedVersion embeddedVersion, DeviceIdentType deviceIdentType) 
            : base(embeddedVersion, deviceIdentType, ProductVariantAC2.Standard)
        {
        }
    }
}
