/*
 * Wraps a nullable boolean as a data value. UiValue passes straight through to Value for binding,
 * display text comes from the converter, and the numeric form is 1 for true, 0 for false and null
 * when unset.
 */
using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public sealed class DataObjectValueBool : DataObjectValue<bool?>
    {
        public bool? UiValue
        {
            get => Value;
            set => Value = value;
        }

        public DataObjectValueBool(string id, IDataObjectValueConverter<bool?> dataObjectValueConverter, bool? valueDefault = null) : base(id, dataObjectValueConverter, valueDefault)
        {
        }

        public override decimal? GetValueAsDecimal()
        {
            return Value == null ? null : Value.Value ? 1 : 0;
        }

        public override decimal? GetValueAsDecimal(string valueRaw)
        {
            var val = DataObjectValueConverter.ToValue(valueRaw);
            return val == null ? null : val.Value ? 1 : 0;
        }

        protected override void OnValueChanged()
        {
            // UiValue is raised before the base handler, so bindings refresh together with
            // DisplayValue and the change events.
            RaisePropertyChanged(nameof(UiValue));
            base.OnValueChanged();
        }

        protected override string? GetDisplayValue(bool? value, CultureInfo cultureInfo)
        {
            // The culture argument is not used; the converter alone produces the text.
            return DataObjectValueConverter.ToString(value);
        }

        protected override DataObjectValue<bool?> CloneWithInitialPropertiesImpl()
        {
            return new DataObjectValueBool(ID, DataObjectValueConverter, ValueDefault);
        }
    }
}
