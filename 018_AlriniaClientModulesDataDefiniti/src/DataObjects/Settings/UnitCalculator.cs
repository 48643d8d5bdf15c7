using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;

/// <summary>
/// Converts values between the unit of a data object (its default unit) and one other unit, for
/// example Nm and ft-lbf.
/// </summary>
public class UnitCalculator
{
    private readonly Func<decimal, decimal> _defaultToUnit;
    private readonly Func<decimal, decimal> _unitToDefault;

    /// <param name="unit">The unit this calculator converts to and from.</param>
    /// <param name="defaultToUnit">Converts a value in the default unit into <paramref name="unit"/>.</param>
    /// <param name="unitToDefault">Converts a value in <paramref name="unit"/> back into the default unit.</param>
    public UnitCalculator(UnitTypeBase unit, Func<decimal, decimal> defaultToUnit, Func<decimal, decimal> unitToDefault)
    {
        Unit = unit;
        _defaultToUnit = defaultToUnit ?? throw new ArgumentNullException(nameof(defaultToUnit));
        _unitToDefault = unitToDefault ?? throw new ArgumentNullException(nameof(unitToDefault));
    }

    public UnitTypeBase Unit { get; }

    /// <summary>
    /// Null stays null. decimal.MinValue and decimal.MaxValue stand for a missing bound and are
    /// passed on unchanged.
    /// </summary>
    public decimal? ToUnit(decimal? valueInDefaultUnit)
    {
        return Convert(valueInDefaultUnit, _defaultToUnit);
    }

    /// <summary>
    /// The inverse of <see cref="ToUnit"/>, with the same handling of null and missing bounds.
    /// </summary>
    public decimal? ToDefaultUnit(decimal? valueInUnit)
    {
        return Convert(valueInUnit, _unitToDefault);
    }

    private static decimal? Convert(decimal? value, Func<decimal, decimal> function)
    {
        if (value == null || value == decimal.MinValue || value == decimal.MaxValue)
        {
            return value;
        }

        return function(value.Value);
    }
}
