using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;

/// <summary>
/// Scaled setting that can be shown in several units: the unit of the data object (UnitDefault)
/// and each unit one of its <see cref="UnitCalculator"/>s converts to. The setting itself keeps
/// the value in the data object's unit, so IsChanged, Write and <see cref="Value"/> work on device
/// values; only UiValue, UiValueMin, UiValueMax and UnitString are in the chosen <see cref="Unit"/>.
/// </summary>
public class DataObjectSettingScaledSeveralUnits : DataObjectSettingScaled
{
    private readonly List<UnitCalculator> _unitCalculators;

    /// <summary>
    /// Null while the default unit is shown.
    /// </summary>
    private UnitCalculator _currentCalculator;

    private UnitTypeBase _unit;

    public DataObjectSettingScaledSeveralUnits(DataObject dataObject, IEnumerable<UnitCalculator> unitCalculators, string alternativeName = "")
        : base(dataObject, alternativeName)
    {
        _unitCalculators = unitCalculators?.ToList() ?? new List<UnitCalculator>();
        _unit = UnitDefault;
        ValueSettingScaled.PropertyChanged += (_, args) =>
        {
            // The shown values follow the setting's value and bounds.
            if (args.PropertyName is nameof(ValueSettingScaled.UiValue) or nameof(ValueSettingScaled.UiValueMin) or nameof(ValueSettingScaled.UiValueMax))
            {
                RaisePropertyChanged(args.PropertyName);
            }
        };
    }

    /// <summary>
    /// The unit of the data object.
    /// </summary>
    public UnitTypeBase UnitDefault => ValueOriginalScaled.Unit;

    /// <summary>
    /// The unit the values are shown in; changed by <see cref="CalculateValues"/>.
    /// </summary>
    public UnitTypeBase Unit
    {
        get => _unit;
        private set => RaiseAndSetIfChanged(ref _unit, value);
    }

    /// <summary>
    /// The value of the setting in the data object's unit (UnitDefault), whatever unit is shown.
    /// </summary>
    public decimal? Value => ValueSettingScaled.UiValue;

    /// <summary>
    /// The value of the setting in <see cref="Unit"/>. A value set here is converted into the data
    /// object's unit.
    /// </summary>
    public decimal? UiValue
    {
        get => _currentCalculator == null ? ValueSettingScaled.UiValue : _currentCalculator.ToUnit(ValueSettingScaled.UiValue);
        set => ValueSettingScaled.UiValue = _currentCalculator == null ? value : _currentCalculator.ToDefaultUnit(value);
    }

    public decimal? UiValueMin => _currentCalculator == null ? ValueSettingScaled.UiValueMin : _currentCalculator.ToUnit(ValueSettingScaled.UiValueMin);

    public decimal? UiValueMax => _currentCalculator == null ? ValueSettingScaled.UiValueMax : _currentCalculator.ToUnit(ValueSettingScaled.UiValueMax);

    public string UnitString => _currentCalculator == null ? ValueSettingScaled.UnitString : Unit.GetUnitLabel();

    /// <summary>
    /// Shows the values in the given unit: the data object's own unit or one a calculator converts
    /// to. Returns false, and keeps the current unit, for any other unit.
    /// </summary>
    public bool CalculateValues(UnitTypeBase unit)
    {
        UnitCalculator calculator = null;
        if (unit != UnitDefault)
        {
            calculator = _unitCalculators.FirstOrDefault(x => x.Unit == unit);
            if (calculator == null)
            {
                return false;
            }
        }

        _currentCalculator = calculator;
        Unit = unit;
        RaisePropertyChanged(nameof(UiValue));
        RaisePropertyChanged(nameof(UiValueMin));
        RaisePropertyChanged(nameof(UiValueMax));
        RaisePropertyChanged(nameof(UnitString));
        return true;
    }
}
