using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Xunit;

namespace Alrinia.Tests.DataDefinitionBase
{
    /// <summary>
    /// Values shown in another unit than the device's: the tripping torque dialog (Nm or ft-lbf)
    /// and the threshold lines of the chart viewer (limit unit into the x axis unit).
    /// </summary>
    public class SettingUnitsTests
    {
        private const decimal NmToFtLbf = 0.737562m;

        private sealed class Parameter : DataObject
        {
            public Parameter(DataObjectValue value)
                : base(value, "Tripping torque", DataObjectType.Parameter, ProductType.AC2, 0, 0)
            {
            }
        }

        [Fact]
        public async Task TrippingTorque_ShownAndEditedInFtLbf_DeviceValueStaysInNm()
        {
            // 10 Nm minimum, no maximum.
            var torque = new Parameter(new DataObjectValueScaled("PRM_5", DataObjectValueConverterScaledDecimal.Instance(1m, DataTypeInt.U16), 1m, null, 10m, null, UnitTypeBase.Newtonmeter));
            torque.ValueAbstract.SetValueBase("100");
            var setting = new DataObjectSettingScaledSeveralUnits(torque, new[] { new UnitCalculator(UnitTypeBase.Footpound, nm => nm * NmToFtLbf, ft => ft / NmToFtLbf) });

            Assert.True(setting.CalculateValues(UnitTypeBase.Footpound));
            Assert.Equal(73.7562m, setting.UiValue);
            Assert.Equal(7.37562m, setting.UiValueMin);
            Assert.Equal(decimal.MaxValue, setting.UiValueMax);
            Assert.Equal(UnitTypeBase.Footpound.GetUnitLabel(), setting.UnitString);

            setting.UiValue = 36.8781m;
            Assert.Equal(50m, setting.Value);
            Assert.True(setting.IsChanged);
            Assert.True(await setting.Write());
            Assert.Equal("50", torque.ValueAbstract.GetValueAsString());

            // A unit no calculator offers is refused and the shown unit stays.
            Assert.False(setting.CalculateValues(UnitTypeBase.Percent));
            Assert.Equal(UnitTypeBase.Footpound, setting.Unit);
            Assert.True(setting.CalculateValues(UnitTypeBase.Newtonmeter));
            Assert.Equal(50m, setting.UiValue);
        }

        [Theory]
        [InlineData(UnitTypeBase.Promille, ChartFileType.TorquePositionOpen, 0.1)]
        [InlineData(UnitTypeBase.Percent, ChartFileType.TorquePositionClose, 1)]
        [InlineData(UnitTypeBase.Invalid, ChartFileType.TorquePositionOpen, 1)]
        [InlineData(UnitTypeBase.Minute, ChartFileType.PositionTime, 60)]
        [InlineData(UnitTypeBase.Second, ChartFileType.TemperatureTime, 1.0 / 60)]
        public void ChartLimits_FactorTurnsTheLimitUnitIntoTheXAxisUnit(UnitTypeBase limitUnit, ChartFileType chart, double factor)
        {
            Assert.Equal(factor, (double)limitUnit.GetUnitFactor(chart.GetXAxisUnit().MapToUnitType()), 10);
        }

        [Fact]
        public void ChartLimits_UnitsOfAnotherQuantityHaveNoFactor()
        {
            Assert.Throws<ArgumentException>(() => UnitTypeBase.Celsius.GetUnitFactor(ChartFileType.TorquePositionOpen.GetXAxisUnit().MapToUnitType()));
            Assert.Throws<ArgumentException>(() => UnitTypeBase.Celsius.GetUnitFactor(UnitTypeBase.Fahrenheit));
        }
    }
}
