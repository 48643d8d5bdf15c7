/*
 * Device info service for the AC2 product type, and the base for the AC2 variant classes, which
 * pass their own ProductVariantAC2 through this constructor to RenlanixDeviceInfoService. The
 * stored DeviceIdentType decides which of two password values each getter returns. The supported
 * connection types are a fixed set of five.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.AC2
{
    public class DeviceInfoServiceAC2 : RenlanixDeviceInfoService
    {
        /// <summary>
        /// Read only by the two password getters below, to choose between the V1 and V2 values.
        /// </summary>
        private readonly DeviceIdentType _deviceIdentType;
        public static string DeviceName => ProductType.AC2.GetDisplayName();
        public static IReadOnlyList<GenerationVersion> Versions => FirmwareVersionsResourceService.LoadVersions(ProductType.AC2);

        public override string DeviceTypeName => DeviceName;

        internal DeviceInfoServiceAC2(EmbeddedVersion embeddedVersion, DeviceIdentType deviceIdentType, ProductVariantAC2 productVariantAc2 = ProductVariantAC2.Standard) 
            : base(embeddedVersion, ProductType.AC2, productVariantAc2)
        {
            _deviceIdentType = deviceIdentType;
        }

        public override string GetDeviceHighestPwd()
        {
            // If HasLongPassword is false, the V1 value is returned; if true, the V2 value. A new
            // DeviceDrowasspService is created on each call.
            return !_deviceIdentType.HasLongPassword() ? new DeviceDrowasspService().AlriniaV1() : new DeviceDrowasspService().AlriniaV2();
        }

        public override string GetDeviceServicePwd()
        {
            return !_deviceIdentType.HasLongPassword() ? new DeviceDrowasspService().SrvV1() : new DeviceDrowasspService().SrvV2();
        }

        /// <summary>
        /// Each call builds a fresh list: Ethernet, ModbusCom, Profinet, CAN and MqttRemote.
        /// </summary>
        protected override List<ConnectionType> CreateSupportedConnectionTypes()
        {
            return new List<ConnectionType>
            {
                ConnectionType.Ethernet,
                ConnectionType.ModbusCom,
                ConnectionType.Profinet,
                ConnectionType.CAN,
                ConnectionType.MqttRemote
            };
        }
    }
}
