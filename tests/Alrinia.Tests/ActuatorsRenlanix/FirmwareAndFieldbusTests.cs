using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using System;
using System.Reactive.Linq;
using Xunit;

namespace Alrinia.Tests.ActuatorsRenlanix
{
    public class FirmwareAndFieldbusTests
    {
        [Theory]
        [InlineData("05.09.02-00000", null, "5.9.2.0")]
        [InlineData("01-01.03.00-82300", 1, "1.3.0.82300")]
        [InlineData("no version", null, "0.0.0.0")]
        public void FirmwareVersion_ParsesVariantAndVersion(string text, int? variant, string version)
        {
            var firmware = new FirmwareVersion(text);

            Assert.Equal(variant, firmware.Variant);
            Assert.Equal(Version.Parse(version), firmware.Version);
            Assert.Equal(text, firmware.ToString());
        }

        [Fact]
        public void FirmwareVersion_ComparesByVersionOnly_NotByVariant()
        {
            var older = new FirmwareVersion("01-01.03.00-82300");
            var newer = new FirmwareVersion("02-01.10.00-00001");

            Assert.True(newer > older);
            Assert.True(newer.IsGreaterOrEqual(older));
            Assert.False(older >= newer);
            Assert.True(new FirmwareVersion("05-01.03.00-82300") == older);
            Assert.True(older > null);
        }

        [Theory]
        [InlineData(RenlanixFieldbusType.Profinet, typeof(ProfinetFieldbus), FieldbusType.PROFINET, true)]
        [InlineData(RenlanixFieldbusType.EtherNetIp, typeof(EthernetIpFieldbus), FieldbusType.ETHERNET_IP, false)]
        [InlineData(RenlanixFieldbusType.Modbus, typeof(ModbusTcpIpFieldbus), FieldbusType.MODBUS_TCP, false)]
        public void FieldbusFactory_BuildsTheBusOfTheReportedType(RenlanixFieldbusType reported, Type busClass, FieldbusType type, bool redundant)
        {
            var bus = (AlriniaActuatorFieldbusBase)FieldbusFactory.Create(reported, null);

            Assert.IsType(busClass, bus);
            Assert.Equal(type, bus.FieldbusType);
            Assert.Equal(redundant, bus.IsRedundant.Wait());
        }

        [Theory]
        [InlineData(RenlanixFieldbusType.None)]
        [InlineData(RenlanixFieldbusType.Profibus)]
        [InlineData(RenlanixFieldbusType.Hart)]
        public void FieldbusFactory_GivesNoBus_ForNoneAndBusesWithoutClass(RenlanixFieldbusType reported)
        {
            Assert.Null(FieldbusFactory.Create(reported, null));
        }
    }
}
