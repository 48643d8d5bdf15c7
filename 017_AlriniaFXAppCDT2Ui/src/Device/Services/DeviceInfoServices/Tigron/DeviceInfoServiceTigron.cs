/*
 * Abstract device info service for the TIGRON product type; the variant classes derive from it and
 * add only a constructor and static variant fields. It returns the V2 password values and lists
 * Ethernet, ModbusCom and MqttRemote as supported connections.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.Tigron
{
    public abstract class DeviceInfoServiceTigron : RenlanixDeviceInfoService
    {
        public static string DeviceName => ProductType.TIGRON.GetDisplayName();
        public static IReadOnlyList<GenerationVersion> Versions => FirmwareVersionsResourceService.LoadVersions(ProductType.TIGRON);

        public override string DeviceTypeName => DeviceName;

        /// <summary>
        /// Passes ProductVariantAC2.Undefined as the variant for every subclass. The Tigron variant
        /// lives in the subclasses' static fields and is not passed to the base.
        /// </summary>
        protected DeviceInfoServiceTigron(EmbeddedVersion embeddedVersion) : base(embeddedVersion, ProductType.TIGRON, ProductVariantAC2.Undefined) { }

        public override string GetDeviceHighestPwd()
        {
            return new DeviceDrowasspService().AlriniaV2();
        }

        public override string GetDeviceServicePwd()
        {
            return new DeviceDrowasspService().SrvV2();
        }

        protected override List<ConnectionType> CreateSupportedConnectionTypes()
        {
            return new List<ConnectionType>
            {
                ConnectionType.Ethernet,
                ConnectionType.ModbusCom,
                ConnectionType.MqttRemote
            };
        }
    }
}
