using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums
{
    /// <summary>
    /// Factors between units of the same quantity (time, ratio, torque, current, voltage).
    /// </summary>
    public static class UnitFactorExtensions
    {
        /// <summary>
        /// Each unit with its quantity and its size in the base unit of that quantity.
        /// </summary>
        private static readonly Dictionary<UnitTypeBase, (string Quantity, decimal Size)> Units = new Dictionary<UnitTypeBase, (string, decimal)>
        {
            { UnitTypeBase.Millisecond, ("time", 0.001m) },
            { UnitTypeBase.Second, ("time", 1) },
            { UnitTypeBase.Minute, ("time", 60) },
            { UnitTypeBase.Hour, ("time", 3600) },
            { UnitTypeBase.Day, ("time", 86400) },
            { UnitTypeBase.Percent, ("ratio", 1) },
            { UnitTypeBase.Promille, ("ratio", 0.1m) },
            { UnitTypeBase.Newtonmeter, ("torque", 1) },
            { UnitTypeBase.Footpound, ("torque", 1.3558179483314004m) },
            { UnitTypeBase.Milliampere, ("current", 0.001m) },
            { UnitTypeBase.Ampere, ("current", 1) },
            { UnitTypeBase.Millivolt, ("voltage", 0.001m) },
            { UnitTypeBase.Volt, ("voltage", 1) },
        };

        /// <summary>
        /// The factor that turns a value in this unit into the target unit (target value = value *
        /// factor), e.g. 60 from Minute to Second. The same unit, or Invalid (no unit) on either
        /// side, gives 1. Units of different quantities, or of a quantity that has no factor (such
        /// as °C and °F), throw.
        /// </summary>
        public static decimal GetUnitFactor(this UnitTypeBase unit, UnitTypeBase targetUnit)
        {
            if (unit == targetUnit || unit == UnitTypeBase.Invalid || targetUnit == UnitTypeBase.Invalid)
            {
                return 1;
            }

            if (Units.TryGetValue(unit, out var from) && Units.TryGetValue(targetUnit, out var to) && from.Quantity == to.Quantity)
            {
                return from.Size / to.Size;
            }

            throw new ArgumentException($"No factor converts {unit} into {targetUnit}.");
        }
    }
}
