/*
 * Base for numeric values that carry a minimum, a maximum and a unit label. Min, max and unit
 * together build the DisplayRange text, and a change to min or max rebuilds that text and then
 * rechecks validity. Validation first runs the base check, then requires min ≤ max, then checks
 * the value against both bounds, using a comparer with a 1e-14 tolerance. Each error code maps to
 * a localized message whose placeholders are filled from the value and the bounds. SetMinAndMax
 * and ToValue parse raw strings through the converter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Comparer;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public abstract class DataObjectValueNumeric<T> : DataObjectValue<T>, INumericMinMaxUpdater, IUnitValue
    {
        /// <summary>
        /// Set at the end of construction through a cast via object. The cast succeeds only if
        /// DataObjectValueComparer implements IComparer&lt;T&gt; for the T in use; otherwise the
        /// constructor throws InvalidCastException.
        /// </summary>
        private readonly IComparer<T> _comparer;

        private T _valueMin;
        private T _valueMax;

        /// <summary>
        /// Protected so subclasses can read the raw label, for example when a clone needs the
        /// free-text unit.
        /// </summary>
        protected string _unitString;
        private UnitTypeBase _unit;
        public UnitTypeBase Unit
        {
            get => _unit;
            set
            {
                _unit = value;
                // UnitTypeBase.Invalid means no unit, so the string becomes null; any other unit
                // takes its label from GetUnitLabel.
                UnitString = _unit != UnitTypeBase.Invalid ? _unit.GetUnitLabel() : null;
            }
        }

        public string UnitString
        {
            get => _unitString;
            set
            {
                if (RaiseAndSetIfChanged(ref _unitString, value))
                {
                    UpdateTexts(_currentCultureInfo);
                }

                // Runs on every assignment, even when the text is unchanged. Assigning Unit in the
                // constructor reaches this before the min and max fields are set, which is why the
                // constructor rebuilds the range again afterwards.
                DisplayRange = GetRange();
            }
        }

        public T ValueMin
        {
            get => _valueMin;
            set
            {
                // The change hook, which rebuilds the range and revalidates, runs only when the
                // value actually differs.
                if (RaiseAndSetIfChanged(ref _valueMin, value)) OnValueMinChanged();
            }
        }

        public T ValueMax
        {
            get => _valueMax;
            set
            {
                if (RaiseAndSetIfChanged(ref _valueMax, value)) OnValueMaxChanged();
            }
        }

        protected DataObjectValueNumeric(string id, IDataObjectValueConverter<T> dataObjectValueConverter, T valueDefault, T valueMin, T valueMax, UnitTypeBase unit = UnitTypeBase.Invalid) : base(id, dataObjectValueConverter, valueDefault)
        {
            Unit = unit;
            // Writes the fields directly, so no notification or revalidation happens during
            // construction; the range text is built explicitly on the next line.
            _valueMin = valueMin;
            _valueMax = valueMax;
            DisplayRange = GetRange();
            // The tolerance makes values that differ by no more than about 1e-14 compare as equal,
            // so a value a rounding step past a bound is not rejected.
            _comparer = (IComparer<T>)(object)new DataObjectValueComparer(1e-14);
        }

        protected DataObjectValueNumeric(string id, IDataObjectValueConverter<T> dataObjectValueConverter, T valueDefault, T valueMin, T valueMax, string unitString)
            : this(id, dataObjectValueConverter, valueDefault, valueMin, valueMax, UnitTypeBase.Invalid)
        {
            // Assigned to the field directly, so no change notification or text update happens;
            // only the range text is rebuilt.
            _unitString = unitString;
            DisplayRange = GetRange();
        }

        public void SetMinAndMax(string valueMinRaw, string valueMaxRaw)
        {
            // Min is set before max, and each setter revalidates. With an old range of 0–10 and a
            // new one of 20–30, the value briefly reports MinValueGreaterThanMaxValue (20 > 10)
            // until the max is set.
            ValueMin = ToValue(valueMinRaw);
            ValueMax = ToValue(valueMaxRaw);
        }

        /// <summary>
        /// Uses the same tolerant comparer as validation. The sign of the result follows IComparer.
        /// </summary>
        public int Compare(T value, T numericConditionValue)
        {
            return _comparer.Compare(value, numericConditionValue);
        }

        public T ToValue(string valueRaw)
        {
            return DataObjectValueConverter.ToValue(valueRaw);
        }

        protected override string GetValidationErrorTextImpl(T value, ValidationError validationError)
        {
            switch (validationError)
            {
                case ValidationError.MinValueGreaterThanMaxValue:
                    return SoftwareTexts.T_DataObjectsLocalizer_MinMaxValuesInvalid;
                case ValidationError.LessThanMinValue:
                    // The value text comes from the converter, or from value.ToString() when the
                    // converter returns null. The bounds come from the virtual GetDisplayValueMin
                    // and GetDisplayValueMax hooks.
                    return SoftwareTexts.T_DataObjectsLocalizer_ValueLessThanMinimum
                                        .Replace("$VALUE$", GetDisplayValue(DataObjectValueConverter.ToString(value) ?? value.ToString()))
                                        .Replace("$MINVALUE$", GetDisplayValueMin())
                                        .Replace("$MAXVALUE$", GetDisplayValueMax());
                case ValidationError.GreaterThanMaxValue:
                    return SoftwareTexts.T_DataObjectsLocalizer_ValueGreaterThanMaximum
                                        .Replace("$VALUE$", GetDisplayValue(DataObjectValueConverter.ToString(value) ?? value.ToString()))
                                        .Replace("$MINVALUE$", GetDisplayValueMin())
                                        .Replace("$MAXVALUE$", GetDisplayValueMax());
                // Any other error code throws.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The first failing check wins: base, then min &gt; max, then below min, then above max.
        /// For example, with min 0, max 10 and value 12, the result is GreaterThanMaxValue.
        /// </summary>
        protected override bool Validate(T value, out ValidationError error)
        {
            if (!base.Validate(value, out error))
                return false;
            if (_comparer.Compare(ValueMin, ValueMax) > 0)
            {
                error = ValidationError.MinValueGreaterThanMaxValue;
                return false;
            }
            if (_comparer.Compare(value, ValueMin) < 0)
            {
                error = ValidationError.LessThanMinValue;
                return false;
            }
            if (_comparer.Compare(value, ValueMax) > 0)
            {
                error = ValidationError.GreaterThanMaxValue;
                return false;
            }
            error = ValidationError.NoError;
            return true;
        }

        protected override string GetDisplayValue(T value, CultureInfo cultureInfo)
        {
            return GetDisplayValueWithUnit(value, cultureInfo);
        }

        protected virtual string GetDisplayValueMin()
        {
            return ValueMin.ToString();
        }

        protected virtual string GetDisplayValueMax()
        {
            return ValueMax.ToString();
        }

        protected virtual void OnValueMinChanged()
        {
            OnMinMaxChanged();
        }

        protected virtual void OnValueMaxChanged()
        {
            OnMinMaxChanged();
        }

        protected virtual string GetDisplayValueWithUnit(T value, CultureInfo cultureInfo)
        {
            // With value 5 and unit "V" the result is "5 V"; with no unit the text ends in a
            // space.
            return $"{value} {UnitString}";
        }

        /// <summary>
        /// The range text is rebuilt before validity is recomputed.
        /// </summary>
        private void OnMinMaxChanged()
        {
            DisplayRange = GetRange();
            UpdateIsValid();
        }

        protected void UpdateDisplayRange() => DisplayRange = GetRange();

        private string GetRange()
        {
            // The null checks can only be true when T is nullable or a reference type. For
            // example, min 0, max 100 and unit "%" give "0 – 100 %", and a null min gives "? –
            // 100".
            if (ValueMin == null && ValueMax == null) return null;

            var min = ValueMin?.ToString() ?? "?";
            var max = ValueMax?.ToString() ?? "?";
            if (!string.IsNullOrWhiteSpace(UnitString))
                return $"{min} – {max} {UnitString}";
            return $"{min} – {max}";
        }
    }
}
