/*
 * Device info service for the PROFOX product type, variant 0, using the V2 password values and
 * Ethernet, ModbusCom and MqttRemote connections. It replaces the base firmware check with a
 * minimum-version rule.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using System.Collections.Generic;
using System;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.Profox
{
    public class DeviceInfoServiceProfox : RenlanixDeviceInfoService
    {
        public static string DeviceName => ProductType.PROFOX.GetDisplayName();
        public static IReadOnlyList<GenerationVersion> Versions => FirmwareVersionsResourceService.LoadVersions(ProductType.PROFOX);
        public override string DeviceTypeName => DeviceName;

        internal DeviceInfoServiceProfox(EmbeddedVersion embeddedVersion) 
            : base(embeddedVersion, ProductType.PROFOX, 0)
        {
        }

        public override string GetDeviceHighestPwd()
        {
            return new DeviceDrowasspService().AlriniaV2();
        }

        public override string GetDeviceServicePwd()
        {
            return new DeviceDrowasspService().SrvV2();
        }

        /// <summary>
        /// requiredVersion is assigned before any check, so the caller receives it even when the
        /// method returns false. A missing EmbeddedVersion or FirmwareVersion counts as invalid.
        /// </summary>
        public override bool IsFirmwareVersionValid(out Version requiredVersion)
        {
            requiredVersion = Version.Parse("1.1.3");

            if (EmbeddedVersion == null || EmbeddedVersion.FirmwareVersion == null)
            {
                return false;
            }

            // Uses System.Version ordering: 1.1.3 and 1.2.0 pass, while 1.1.2 fails.
            return EmbeddedVersion.FirmwareVersion >= requiredVersion;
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
