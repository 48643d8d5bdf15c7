/*
 * Device info service for the SGx product type, variant 0, with V1 passwords and Bluetooth,
 * ModbusCom and MqttRemote connections. It extends the base class's digital port list with four
 * digital inputs, each tied to a value parameter and an inverted-value parameter from
 * ParameterIdSxy.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.Sxy
{
    public class DeviceInfoServiceSxy : RenlanixDeviceInfoService
    {
        /// <summary>
        /// The display name comes from ProductType.SGx, the same product type passed to the base
        /// constructor and used to load Versions.
        /// </summary>
        public static string DeviceName => ProductType.SGx.GetDisplayName();
        public static IReadOnlyList<GenerationVersion> Versions => FirmwareVersionsResourceService.LoadVersions(ProductType.SGx);
        public override string DeviceTypeName => DeviceName;

        internal DeviceInfoServiceSxy(EmbeddedVersion embeddedVersion) 
            : base(embeddedVersion, ProductType.SGx, 0)
        {
        }

        public override string GetDeviceHighestPwd()
        {
            return new DeviceDrowasspService().AlriniaV1();
        }

        public override string GetDeviceServicePwd()
        {
            return new DeviceDrowasspService().SrvV1();
        }

        protected override List<ConnectionType> CreateSupportedConnectionTypes()
        {
            return new List<ConnectionType>
            {
                ConnectionType.Bluetooth,
                ConnectionType.ModbusCom,
                ConnectionType.MqttRemote
            };
        }

        protected override List<DevicePortInfo> CreateDigitalPorts()
        {
            // The four inputs are appended after whatever ports the base returns, so base ports
            // keep their positions. Port numbers are not checked against entries already in the
            // list.
            var ports = base.CreateDigitalPorts();
            // Port n maps to DInValue and DInInvertedValue, e.g. port 3 uses DI3Value and
            // DI3InvertedValue. All four ports are digital inputs.
            ports.Add(new DevicePortInfo
            {
                Number = 1,
                ValueParameterId = ParameterIdSxy.DI1Value,
                ValueParameterInvertedId = ParameterIdSxy.DI1InvertedValue,
                DeviceIoType = DeviceIOType.In,
                DevicePortType = DevicePortType.Digital
            });
            ports.Add(new DevicePortInfo
            {
                Number = 2,
                ValueParameterId = ParameterIdSxy.DI2Value,
                ValueParameterInvertedId = ParameterIdSxy.DI2InvertedValue,
                DeviceIoType = DeviceIOType.In,
                DevicePortType = DevicePortType.Digital
            });
            ports.Add(new DevicePortInfo
            {
                Number = 3,
                ValueParameterId = ParameterIdSxy.DI3Value,
                ValueParameterInvertedId = ParameterIdSxy.DI3InvertedValue,
                DeviceIoType = DeviceIOType.In,
                DevicePortType = DevicePortType.Digital
            });
            ports.Add(new DevicePortInfo
            {
                Number = 4,
                ValueParameterId = ParameterIdSxy.DI4Value,
                ValueParameterInvertedId = ParameterIdSxy.DI4InvertedValue,
                DeviceIoType = DeviceIOType.In,
                DevicePortType = DevicePortType.Digital
            });
            // Returns the list the base created, now holding four more entries.
            return ports;
        }
    }
}
