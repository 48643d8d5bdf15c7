/*
 * Pairs an axis unit with a factor and offset for converting chart values, plus a display label
 * for the unit.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models
{
    public class UnitCalculation
    {
        public string AxisUnitLabel { get; }
        public AxisUnit AxisUnit { get; set; }
        public double Factor { get; set; }
        public double Offset { get; set; }

        public UnitCalculation(AxisUnit axisUnit, double factor, double offset)
        {
            AxisUnit = axisUnit;
            Factor = factor;
            Offset = offset;
            // The label is fixed here; assigning AxisUnit later leaves it unchanged.
            AxisUnitLabel = ExtensionMethods.GetUnitLabel(axisUnit);
        }
    }
}
