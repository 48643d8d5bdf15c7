using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Xunit;

namespace Alrinia.Tests.DataDefinitionBase
{
    public class DataObjectValueTests
    {
        private static DataObjectValueDecimal Torque() =>
            new DataObjectValueDecimal("PRM_1", DataObjectValueConverterDecimal.Instance(DataTypeInt.S16), 10m, -100m, 500m, 1m, UnitTypeBase.Newtonmeter);

        [Fact]
        public void DecimalValueConvertsDeviceBytesAndBack()
        {
            var value = Torque();

            Assert.True(value.SetValueBase(new byte[] { 0x2C, 0x01 }));
            Assert.Equal(300m, value.Value);
            Assert.Equal(OriginOfValue.Actuator, value.OriginOfValue);
            Assert.Equal("300", value.GetValueAsString());
            Assert.Equal(new byte[] { 0x2C, 0x01 }, value.GetValueAsByteArray());
            Assert.Equal("300 Nm", value.DisplayValue);
            Assert.True(value.IsValid);
            Assert.False(value.IsChanged);
        }

        [Fact]
        public void FreeTextUnitSurvivesCloning()
        {
            // ImaticExplorer3 builds its numbers with the unit text of the definition.
            var value = new DataObjectValueDecimal("PRM_7", DataObjectValueConverterDecimal.Instance(DataTypeInt.S16), 1m, 0m, 10m, 1m, "mA");
            var scaled = new DataObjectValueScaled("PRM_8", DataObjectValueConverterScaledDecimal.Instance(0.1m, DataTypeInt.U16), 0.1m, 1m, 0m, 10m, "bar");

            Assert.Equal("mA", ((DataObjectValueDecimal)value.CloneWithInitialProperties(false)).UnitString);
            Assert.Equal("bar", ((DataObjectValueScaled)scaled.CloneWithInitialProperties(false)).UnitString);
        }

        [Fact]
        public void DecimalValueRejectsTextThatIsNoNumber()
        {
            var value = Torque();
            value.SetValue("20");

            Assert.False(value.SetValue("twelve"));
            Assert.Null(value.Value);
            Assert.False(value.IsValid);
            Assert.Equal(ValidationError.ValueIsNullOrEmpty, value.LastValidationError);
            value.CheckValueString("twelve", out var canBeParsed, out _);
            Assert.False(canBeParsed);
        }

        [Fact]
        public void RangeTextIsReadyWhenTheValueIsBuilt()
        {
            Assert.Equal("-100 – 500 Nm", Torque().DisplayRange);
            Assert.Equal("0 – 10 mA", new DataObjectValueDecimal("PRM_11", DataObjectValueConverterDecimal.Instance(DataTypeInt.S16), 1m, 0m, 10m, 1m, "mA").DisplayRange);
        }

        [Theory]
        [InlineData("501", ValidationError.GreaterThanMaxValue)]
        [InlineData("-101", ValidationError.LessThanMinValue)]
        public void DecimalValueOutsideItsRangeIsInvalid(string raw, ValidationError expected)
        {
            var value = Torque();

            Assert.True(value.SetValue(raw));
            Assert.False(value.IsValid);
            Assert.Equal(expected, value.LastValidationError);
            value.CheckValueString(raw, out var canBeParsed, out var isValid);
            Assert.True(canBeParsed);
            Assert.False(isValid);
        }

        [Fact]
        public void FloatCloneKeepsItsUnit()
        {
            var freeText = new DataObjectValueFloat("PRM_9", DataObjectValueConverterFloat.Instance, 1f, 0f, 10f, 0.1f, "mA");
            var torque = new DataObjectValueFloat("PRM_10", DataObjectValueConverterFloat.Instance, 1f, 0f, 10f, 0.1f, UnitTypeBase.Newtonmeter);

            Assert.Equal("mA", ((DataObjectValueFloat)freeText.CloneWithInitialProperties(false)).UnitString);
            Assert.Equal(UnitTypeBase.Newtonmeter, ((DataObjectValueFloat)torque.CloneWithInitialProperties(false)).Unit);
        }

        [Fact]
        public void UserEditMarksChangedUntilWrittenToBase()
        {
            var value = Torque();
            value.SetValueBase("20");

            value.SetValue("30", OriginOfValue.UserInput);
            Assert.True(value.IsChanged);
            Assert.Equal(20m, value.ValueBase);

            value.SetValueToValueBase();
            Assert.Equal(30m, value.ValueBase);
            Assert.False(value.IsChanged);

            value.SetValueDefaultToValueBase();
            Assert.Equal(10m, value.Value);
            Assert.Equal(OriginOfValue.Default, value.OriginOfValue);
            Assert.True(value.IsValueEqualsToDefault);
        }

        [Fact]
        public void TimeSpanTextEditReachesTheValue()
        {
            var value = new DataObjectValueTimeSpan("PRM_12", TimeSpanDisplayType.MMSS01, DataObjectValueConverterScaledDecimal.Instance(1m, DataTypeInt.U16), 1m, 0m, 0m, 60000m, UnitTypeBase.Millisecond);

            value.TimeSpanValueAsString = "00:00:01.5";
            Assert.Equal(1500m, value.Value);

            // Tenths of a second follow the point, so 50 ms shows as 0.0 s.
            value.SetValue("50");
            Assert.Equal("00:00.0 min:s", value.DisplayValue);
        }

        [Fact]
        public void ScaledValueStoresTheUnscaledDeviceNumber()
        {
            var value = new DataObjectValueScaled("PRM_2", DataObjectValueConverterScaledDecimal.Instance(0.1m, DataTypeInt.U16), 0.1m, 0m, 0m, 100m);

            Assert.True(value.SetValueBase(new byte[] { 0xFB, 0x00 }));
            Assert.Equal(25.1m, value.Value);
            Assert.Equal("251", value.GetValueAsString());
            Assert.Equal(new byte[] { 0xFB, 0x00 }, value.GetValueAsByteArray());
        }

        [Fact]
        public void StringValueRejectsTooLongTextAndInvalidCharacters()
        {
            var value = new DataObjectValueString("PRM_3", DataObjectValueConverterString.Instance(4, "[^A-Z0-9]"), "", 4);

            value.SetValue("AB12");
            Assert.True(value.IsValid);
            Assert.Equal(new byte[] { 0x41, 0x42, 0x31, 0x32 }, value.GetValueAsByteArray());

            value.SetValue("AB123");
            Assert.False(value.IsValid);
            Assert.Equal(ValidationError.ExceedsMaxInputLength, value.LastValidationError);

            value.SetValue("ab");
            Assert.False(value.IsValid);
            Assert.Equal(ValidationError.InvalidCharacters, value.LastValidationError);
        }

        [Fact]
        public void Ipv4ValueTravelsWithTheLastOctetFirst()
        {
            var value = new DataObjectValueIpv4("PRM_4", DataObjectValueConverterIpv4.Instance);

            Assert.True(value.SetValueBase("192.168.0.10"));
            Assert.Equal(new byte[] { 10, 0, 168, 192 }, value.GetValueAsByteArray());
            Assert.Equal("192.168.0.10", value.UiValue);
            Assert.True(value.IsValid);

            // Eight hex digits are read as the address number.
            value.SetValue("C0A8000B");
            Assert.Equal("192.168.0.11", value.GetValueAsString());
        }

        [Fact]
        public void HalfTypedOctetOrAddressTextKeepsValueAndText()
        {
            var octet = new DataObjectValueOctet("PRM_9", DataObjectValueConverterByteArray.Instance);
            octet.UiValue = "01:02";

            octet.UiValue = "01:";
            Assert.Equal("01:02", octet.UiValue);
            Assert.Equal(new byte[] { 0x02, 0x01 }, octet.Value);

            var address = new DataObjectValueIpv4("PRM_4", DataObjectValueConverterIpv4.Instance);
            address.UiValue = "192.168.0.10";

            address.UiValue = "192.168.0.";
            Assert.Equal("192.168.0.10", address.UiValue);
            Assert.Equal(new byte[] { 10, 0, 168, 192 }, address.Value);
        }

        [Fact]
        public void DriveCommandTargetBeyondTwelveBitsIsInvalid()
        {
            var command = new DataObjectValueDrvCmd("PRM_13", DataObjectValueConverterUInt.Instance);
            command.UiValueAsHexString = "0x20000000";
            Assert.True(command.IsValid);

            // 409.6 does not fit the 12-bit field; it must not travel as position 0.
            command.TargetPosition = 409.6m;
            Assert.False(command.IsValid);
            Assert.Equal(ValidationError.DrvCmdTargetPositionGreaterThanMaxValue, command.LastValidationError);
        }

        [Fact]
        public void InitializedObs_TellsWhenAValueArrivesOrIsLost_OncePerChange()
        {
            // The torque pivot point comparison of CDT2 recomputes on these notifications.
            var value = Torque();
            var seen = new List<bool>();
            using var subscription = value.InitializedObs.GetSubject().Subscribe(seen.Add);

            value.SetValueBase("20");
            value.SetValueBase("30");
            value.SetValue("twelve");

            Assert.Equal(new[] { false, true, false }, seen);
        }
    }
}
