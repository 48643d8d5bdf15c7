/*
 * Device info service for the RSTX100 product type, variant 0. It supports Ethernet as its single
 * connection type and returns the V1 password values.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.RSTX100
{
    public class DeviceInfoServiceRSTX100 : RenlanixDeviceInfoService
    {
        public static string DeviceName => ProductType.RSTX100.GetDisplayName();
        public static IReadOnlyList<GenerationVersion> Versions => FirmwareVersionsResourceService.LoadVersions(ProductType.RSTX100);

        public override string DeviceTypeName => DeviceName;

        /// <summary>
        /// This constructor is public, whereas the other device info services in this document have
        /// internal constructors.
        /// </summary>
        public DeviceInfoServiceRSTX100(EmbeddedVersion embeddedVersion) 
            : base(embeddedVersion, ProductType.RSTX100, 0)
        {
        }

        /// <summary>
        /// Each call returns a new one-element list.
        /// </summary>
        protected override List<ConnectionType> CreateSupportedConnectionTypes()
        {
            return new List<ConnectionType>
            {
                ConnectionType.Ethernet
            };
        }

        public override string GetDeviceHighestPwd()
        {
            return new DeviceDrowasspService().AlriniaV1();
        }

        public override string GetDeviceServicePwd()
        {
            return new DeviceDrowasspService().SrvV1();
        }
    }
}
