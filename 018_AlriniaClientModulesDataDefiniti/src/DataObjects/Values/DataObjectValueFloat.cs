/*
 * Float data value that exposes Value, ValueMin and ValueMax under the UiValue names. It raises
 * change notifications for those names whenever the base reports a change. A missing bound becomes
 * float.MinValue or float.MaxValue, and a missing increment becomes 0.00000001f. DecimalCount is
 * derived from the increment. The unit is either a UnitTypeBase or a free string; with a string,
 * Unit is set to UnitTypeBase.Invalid, and cloning uses that marker to choose the constructor.
 */
using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public sealed class DataObjectValueFloat : DataObjectValueNumeric<float?>, IDecimalCount
    {
        #region Properties

        public float? UiValue
        {
            get => Value;
            set => Value = value;
        }

        public float? UiValueMin => ValueMin;
        public float? UiValueMax => ValueMax;

        public float? Increment { get; }

        public int DecimalCount { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// When no unit is given, unit.GetValueOrDefault() passes the enum's default member to the
        /// base.
        /// </summary>
        public DataObjectValueFloat(string id, IDataObjectValueConverter<float?> dataObjectValueConverter, float? valueDefault = null, float? valueMin = null, float? valueMax = null, float? increment = null, UnitTypeBase? unit = null)
            : base(id, dataObjectValueConverter, valueDefault, valueMin ?? float.MinValue, valueMax ?? float.MaxValue, unit.GetValueOrDefault())
        {
            Increment = increment ?? 0.00000001f;
            DecimalCount = Increment.Value.GetDecimalCount();
        }

        /// <summary>
        /// Chains with UnitTypeBase.Invalid as the marker for a string unit. UpdateDisplayRange is
        /// called only after _unitString is stored.
        /// </summary>
        public DataObjectValueFloat(string id, IDataObjectValueConverter<float?> dataObjectValueConverter, float? valueDefault, float? valueMin, float? valueMax, float? increment, string unitString)
            : this(id, dataObjectValueConverter, valueDefault, valueMin, valueMax, increment, UnitTypeBase.Invalid)
        {
            _unitString = unitString;
            UpdateDisplayRange();
        }

        #endregion

        #region Public Methods

        public override decimal? GetValueAsDecimal()
        {
            // Null stays null. The explicit float-to-decimal cast throws OverflowException for
            // NaN, infinity, or magnitudes beyond decimal's range, such as values near
            // float.MaxValue.
            return (decimal?)Value;
        }

        protected string GetDisplayValueWithUnit(decimal? value, CultureInfo cultureInfo)
        {
            // A null value prints as "-", so null with unit "kg" gives "- kg".
            return (value?.ToString(cultureInfo) ?? "-") + " " + UnitString;
        }

        #endregion

        #region Protected Methods

        protected override void OnValueChanged()
        {
            // UiValue mirrors Value, so its notification is raised here before the base handling
            // runs.
            RaisePropertyChanged(nameof(UiValue));
            base.OnValueChanged();
        }

        protected override DataObjectValue<float?> CloneWithInitialPropertiesImpl()
        {
            // Invalid marks a string unit, so the string constructor is used to keep _unitString.
            // Otherwise the enum unit is passed on.
            return Unit == UnitTypeBase.Invalid
                ? new DataObjectValueFloat(ID, DataObjectValueConverter, ValueDefault, ValueMin, ValueMax, Increment, _unitString)
                : new DataObjectValueFloat(ID, DataObjectValueConverter, ValueDefault, ValueMin, ValueMax, Increment, Unit);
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

        protected override string GetDisplayValueWithUnit(float? value, CultureInfo cultureInfo)
        {
            return (value?.ToString(cultureInfo) ?? "-") + " " + UnitString;
        }

        protected override bool IsValueBaseDifferentToValue()
        {
            // ValueBase and Value count as different only when NearlyEquals with tolerance 0.0001f
            // does not find them close.
            return !ValueBase.NearlyEquals(Value, 0.0001f);
        }
        #endregion
    }
}
