/*
 * Wraps one ComparisonVariable for editing. The UI edits Value, and ValueChanged tracks whether it
 * differs from the model's stored value. SetValue writes the edit back into the model, while
 * ResetValue discards it. The limits, increment and decimal count are copied once at construction
 * and are not refreshed afterwards.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Extensions;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIRulesEditor.Models;

public class UiComparisonVariable : ViewModelBase, IDecimalUnitValue, IUnitValue, IDecimalCount
{
    private readonly ComparisonVariable _compVar;

    private string _unitString;

    private bool _valueChanged;

    private decimal _value;

    private UnitTypeBase _unit;

    public TranslatableString Name { get; }

    public string Tag { get; }

    public UnitTypeBase Unit
    {
        get
        {
            return _unit;
        }
        set
        {
            _unit = value;
            // A unit equal to zero clears the label to null; any other unit shows its label.
            UnitString = ((_unit != 0) ? _unit.GetUnitLabel() : null);
        }
    }

    public string UnitString
    {
        get
        {
            return _unitString;
        }
        set
        {
            Set("UnitString", ref _unitString, value);
        }
    }

    public bool ValueChanged
    {
        get
        {
            return _valueChanged;
        }
        private set
        {
            Set("ValueChanged", ref _valueChanged, value);
        }
    }

    public decimal Value
    {
        get
        {
            return _value;
        }
        set
        {
            Set("Value", ref _value, value);
            // Recomputed on every assignment, so setting the value back to the model's value
            // clears the flag again.
            ValueChanged = value != _compVar.Value;
        }
    }

    public decimal? UiValueMin { get; }

    public decimal? UiValueMax { get; }

    public decimal Increment { get; }

    /// <summary>
    /// Example: an increment of 0.5 gives true, while an increment of 1 or 2 gives false.
    /// </summary>
    public bool IsFloat => Increment < decimal.One;

    public int DecimalCount { get; }

    public UiComparisonVariable(ComparisonVariable compVar)
    {
        // Must be assigned before Value, because the Value setter reads _compVar.Value; the
        // comparison there makes ValueChanged start as false.
        _compVar = compVar;
        Tag = compVar.Tag;
        Name = new TranslatableString(compVar.NameTextId);
        // Sets the label straight from the model's string and bypasses Unit, so _unit keeps its
        // default value.
        UnitString = compVar.Unit;
        Value = compVar.Value;
        UiValueMin = compVar.MinValue;
        UiValueMax = compVar.MaxValue;
        Increment = compVar.Increment;
        DecimalCount = Increment.GetDecimalCount();
    }

    public void ResetValue()
    {
        Value = _compVar.Value;
    }

    public void SetValue()
    {
        _compVar.Value = Value;
    }
}
