/*
 * Holds a nullable decimal value with a range, an optional step and a unit that is either typed or
 * free text. It exposes Value and its limits through the UiValue properties used by decimal unit
 * inputs, and raises a change notification for each UI property when the matching base value
 * changes. The number of decimal places comes from the increment. Cloning uses the same
 * constructor form as the original, so a free-text unit stays free text.
 */
using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Extensions;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public class DataObjectValueDecimal:
        DataObjectValueNumeric<decimal?>,
        IDecimalUnitValue,
        IDecimalCount
    {
        #region IDecimalUnitValue

        /// <summary>
        /// A plain pass-through to Value. It gets its change notification from OnValueChanged.
        /// </summary>
        public decimal? UiValue
        {
            get => Value;
            set => Value = value;
        }

        public decimal? UiValueMin => ValueMin;
        public decimal? UiValueMax => ValueMax;
        public decimal? Increment { get; }
        public int DecimalCount { get; }
        #endregion IDecimalUnitValue

        public DataObjectValueDecimal(string id,
            IDataObjectValueConverter<decimal?> dataObjectValueConverter,
            decimal? valueDefault = null,
            decimal? valueMin = null,
            decimal? valueMax = null,
            decimal? increment = null,
            UnitTypeBase? unit = null) : base(id, dataObjectValueConverter, valueDefault, valueMin ?? decimal.MinValue, valueMax ?? decimal.MaxValue, unit.GetValueOrDefault())
        {
            Increment = increment;
            // The number of decimal places in the increment, or 0 when no increment is given.
            DecimalCount = increment == null ? 0 : increment.Value.GetDecimalCount();
        }
        /// <summary>
        /// Chains with UnitTypeBase.Invalid to mark a free-text unit. The display range is rebuilt
        /// only after the unit string is stored.
        /// </summary>
        public DataObjectValueDecimal(string id, IDataObjectValueConverter<decimal?> dataObjectValueConverter, decimal? valueDefault, decimal? valueMin, decimal? valueMax, decimal? increment, string? unitString) : this(id, dataObjectValueConverter, valueDefault, valueMin, valueMax, increment, UnitTypeBase.Invalid)
        {
            _unitString = unitString;
            UpdateDisplayRange();
        }

        public override decimal? GetValueAsDecimal()
        {
            return Value;
        }

        protected override void OnValueChanged()
        {
            // Notifies UiValue before the base logic runs.
            RaisePropertyChanged(nameof(UiValue));
            base.OnValueChanged();
        }

        protected override void OnValueMinChanged()
        {
            base.OnValueMinChanged();
            RaisePropertyChanged(nameof(UiValueMin));
        }
        protected override void OnValueMaxChanged()
        {
            base.OnValueMaxChanged();
            RaisePropertyChanged(nameof(UiValueMax));
        }

        protected override string? GetDisplayValueWithUnit(decimal? value, CultureInfo cultureInfo)
        {
            // A null value is shown as "-" followed by the unit. For example, 12.5 in an English
            // culture with unit "mm" gives "12.5 mm".
            return $"{value?.ToString(cultureInfo) ?? "-"} {UnitString}";
        }

        protected override DataObjectValue<decimal?> CloneWithInitialPropertiesImpl()
        {
            // The free-text unit variant (UnitTypeBase.Invalid) is cloned with its unit string.
            return Unit == UnitTypeBase.Invalid
                ? new DataObjectValueDecimal(ID, DataObjectValueConverter, ValueDefault, ValueMin, ValueMax, Increment, _unitString)
                : new DataObjectValueDecimal(ID, DataObjectValueConverter, ValueDefault, ValueMin, ValueMax, Increment, Unit);
        }
    }
}
