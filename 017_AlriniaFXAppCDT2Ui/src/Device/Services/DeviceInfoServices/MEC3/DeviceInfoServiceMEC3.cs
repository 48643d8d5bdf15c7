/*
 * Device info service for the MEC3 product type, passing 0 as the variant to the base. It returns
 * the V1 password values without any ident-type check. Its supported connections are Bluetooth,
 * ModbusCom and MqttRemote.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.MEC3
{
    public class DeviceInfoServiceMEC3 : RenlanixDeviceInfoService
    {
        public static string DeviceName => ProductType.MEC3.GetDisplayName();
        public static IReadOnlyList<GenerationVersion> Versions => FirmwareVersionsResourceService.LoadVersions(ProductType.MEC3);
        public override string DeviceTypeName => DeviceName;

        internal DeviceInfoServiceMEC3(EmbeddedVersion embeddedVersion) 
            : base(embeddedVersion, ProductType.MEC3, 0)
        {
        }

        /// <summary>
        /// Unlike the AC2 service, the password choice does not depend on the device ident type; a
        /// new DeviceDrowasspService is created on each call.
        /// </summary>
        public override string GetDeviceHighestPwd()
        {
            return new DeviceDrowasspService().AlriniaV1();
        }

        public override string GetDeviceServicePwd()
        {
            return new DeviceDrowasspService().SrvV1();
        }

        /// <summary>
        /// Each call returns a new list, so a caller that changes the result does not affect later
        /// calls.
        /// </summary>
        protected override List<ConnectionType> CreateSupportedConnectionTypes()
        {
            return new List<ConnectionType>
            {
                ConnectionType.Bluetooth,
                ConnectionType.ModbusCom,
                ConnectionType.MqttRemote
            };
        }
    }
}
