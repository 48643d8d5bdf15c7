/*
 * Text data object whose UiValue simply forwards to Value. Validation adds two checks to the base
 * ones, a maximum length (default 400) and a check for invalid characters done by the string
 * converter. Clones keep the id, converter, default and maximum length.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using ReactiveUI;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public class DataObjectValueString : DataObjectValue<string>
    {
        public string UiValue
        {
            get => Value;
            set => Value = value;
        }

        public int MaxLength { get; }
        

        public DataObjectValueString(string id, IDataObjectValueConverter<string> dataObjectValueConverter, string valueDefault, int maxLength = 400) : base(id, dataObjectValueConverter, valueDefault)
        {
            MaxLength = maxLength;
        }


        public override decimal? GetValueAsDecimal()
        {
            return null;
        }

        protected override void OnValueChanged()
        {
            // UiValue has no field of its own, so its change is announced whenever Value changes.
            this.RaisePropertyChanged(nameof(UiValue));
            base.OnValueChanged();
        }

        protected override string GetValidationErrorTextImpl(string value, ValidationError validationError)
        {
            // Fills in the limit, e.g. "$LENGTH$" becomes "400" with the default. Every other
            // error kind throws NotImplementedException.
            if (validationError == ValidationError.ExceedsMaxInputLength)
                return SoftwareTexts.T_DataObjectsLocalizer_StringMaxInputLength.Replace("$LENGTH$", $"{MaxLength}");
            throw new NotImplementedException($"{validationError} not implemented");
        }

        protected override bool Validate(string value, out ValidationError error)
        {
            if (!base.Validate(value, out error))
                return false;

            // The length check runs before the character check, so text that is too long is
            // reported as ExceedsMaxInputLength even if it also has invalid characters.
            if (value.Length > MaxLength)
            {
                error = ValidationError.ExceedsMaxInputLength;
                return false;
            }

            // The converter must be a DataObjectValueConverterString; any other converter type
            // makes this cast throw InvalidCastException.
            if (((DataObjectValueConverterString)DataObjectValueConverter).HasInvalidChars(value))
            {
                error = ValidationError.InvalidCharacters;
                return false;
            }

            return true;
        }

        protected override DataObjectValue<string> CloneWithInitialPropertiesImpl()
        {
            return new DataObjectValueString(ID, DataObjectValueConverter, ValueDefault, MaxLength);
        }
    }
}
