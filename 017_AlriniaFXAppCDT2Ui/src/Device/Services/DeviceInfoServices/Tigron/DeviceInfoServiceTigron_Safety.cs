/*
 * Concrete Tigron service for the Safety variant. Variant and VariantNumber are static,
 * non-readonly fields, and VariantNumber is computed from Variant once, when the type is
 * initialized, so a later assignment to Variant does not change it.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.Tigron
{
    public class DeviceInfoServiceTigron_Safety : DeviceInfoServiceTigron
    {
        public static new string DeviceName => ProductType.TIGRON.GetDisplayName();
        public static ProductVariantTigron Variant = ProductVariantTigron.Safety;
        public static int VariantNumber = (int)Variant;

        public override string DeviceTypeName => DeviceName;

        internal DeviceInfoServiceTigron_Safety(EmbeddedVersion embeddedVersion) 
            : base(embeddedVersion)
        {
        }
    }
}
