/*
 * Typed layer of a data object value that holds a base value and a current value. Every assignment
 * to ValueBase also copies it into Value. A change to Value revalidates the value, raises
 * notifications and pushes the new value to observables through TryInvokeOnMainThread. Changes
 * made from outside this class's own setter methods are marked as UserInput, which the
 * _valueSetFromMethod flag controls. String and byte input pass through the
 * IDataObjectValueConverter, and the SetValue and SetValueBase overloads report whether Value is
 * non-null afterwards. Validation errors are mapped to localized texts, and subclasses can add
 * texts for range and command errors.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI.Fody.Helpers;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Extensions;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public abstract partial class DataObjectValue<T> : DataObjectValue
    {
        /// <summary>
        /// Set around internal assignments so that the Value setter keeps the origin those methods
        /// choose instead of switching it to UserInput; it is cleared again after each assignment.
        /// </summary>
        private bool _valueSetFromMethod;
        private T _valueBase;

        private T _value;

        protected abstract DataObjectValue<T> CloneWithInitialPropertiesImpl();

        protected IDataObjectValueConverter<T> DataObjectValueConverter { get; }

        public T ValueBase
        {
            get => _valueBase;
            private set
            {
                // SetValueBaseToValue runs even when the base did not change. Example: Value
                // edited to 5 with ValueBase 3; assigning 3 again resets Value to 3.
                if (RaiseAndSetIfChanged(ref _valueBase, value))
                {
                    OnValueBaseChanged();
                    // OnValueBaseChanged runs on the calling thread, while the observable push
                    // goes through TryInvokeOnMainThread.
                    TryInvokeOnMainThread(() => { ValueBaseObs.GetSubject().OnNext(value); });
                }

                SetValueBaseToValue();
            }
        }

        public T Value
        {
            get => _value;
            protected set
            {
                // OnValueChanged refreshes IsValid before anything else reacts to the change.
                if (RaiseAndSetIfChanged(ref _value, value))
                {
                    OnValueChanged();
                    TryInvokeOnMainThread(() => { ValueObs.GetSubject().OnNext(value); });
                    // A change that does not come through one of the setter methods marks the
                    // value as user input; SetValue(T, ...) sets its origin first and keeps it
                    // this way.
                    if (!_valueSetFromMethod)
                    {
                        OriginOfValue = OriginOfValue.UserInput;
                    }
                }

                // Recomputed on every assignment, including assignments that change nothing.
                Initialized = Value != null;
            }
        }

        public T ValueDefault { get; }

        /// <summary>
        /// For a value-type T the default is never null, so this is always true.
        /// </summary>
        public override bool HasDefaultValue => ValueDefault is not null;

        public override bool IsValueEqualsToDefault => EqualityComparer<T?>.Default.Equals(Value, ValueDefault);

        /// <summary>
        /// Both observables start at default(T) until the first real change.
        /// </summary>
        public BehaviorSubjectEx<T> ValueObs { get; } = new(default);
        public BehaviorSubjectEx<T> ValueBaseObs { get; } = new(default);

        protected DataObjectValue(string id, IDataObjectValueConverter<T> dataObjectValueConverter, T valueDefault) : base(id)
        {
            ValueDefault = valueDefault;
            DataObjectValueConverter = dataObjectValueConverter;
        }

        public bool TryParse(string valueRaw, out T result)
        {
            // Success depends only on the converter returning non-null.
            result = DataObjectValueConverter.ToValue(valueRaw);
            return result is not null;
        }

        public void SetValue(T value, OriginOfValue originOfValue)
        {
            _valueSetFromMethod = true;
            // The origin is set before Value, and the flag keeps the Value setter from replacing
            // it with UserInput.
            OriginOfValue = originOfValue;
            Value = value;
            _valueSetFromMethod = false;
        }

        public sealed override string? GetDisplayValue(string valueRaw)
        {
            // The raw string is parsed with the converter and shown in the stored current culture.
            return GetDisplayValue(DataObjectValueConverter.ToValue(valueRaw), _currentCultureInfo);
        }

        public sealed override string? GetDisplayValue(CultureInfo? cultureInfo)
        {
            return GetDisplayValue(Value, cultureInfo);
        }

        public sealed override string? GetDisplayValueBase(CultureInfo? cultureInfo)
        {
            return GetDisplayValue(ValueBase, cultureInfo);
        }

        public override void SetValueDefaultToValueBase()
        {
            if (ValueDefault is null)
            {
                return;
            }

            _valueSetFromMethod = true;
            // Assigning ValueBase also copies the default into Value; the origin then becomes
            // Default.
            ValueBase = ValueDefault;
            OriginOfValue = OriginOfValue.Default;
            _valueSetFromMethod = false;
        }

        public override void SetValueDefaultToValue()
        {
            if (ValueDefault is null)
            {
                return;
            }

            // Assigned without the flag, so an actual change marks the origin as UserInput.
            Value = ValueDefault;
        }

        public override byte[]? GetValueAsByteArray()
        {
            // A null Value returns null without calling the converter.
            return Value is null ? null : DataObjectValueConverter.ToByteArray(Value);
        }

        public override string? GetValueAsString()
        {
            return DataObjectValueConverter.ToString(Value);
        }

        public override string? GetValueDefaultAsString()
        {
            return DataObjectValueConverter.ToString(ValueDefault);
        }

        public override decimal? GetValueAsDecimal(string valueRaw)
        {
            // The as-cast yields a number only when the parsed value is a decimal; for any other T
            // it gives null.
            return TryParse(valueRaw, out var value) ? value as decimal? : null;
        }

        public override void CheckValueString(string value, out bool canBeParsed, out bool isValid)
        {
            // An unparseable string yields false for both outputs; otherwise validity comes from
            // the virtual Validate and the error code is discarded.
            if (!TryParse(value, out var parsed))
            {
                canBeParsed = false;
                isValid = false;
                return;
            }

            canBeParsed = true;
            isValid = Validate(parsed, out ValidationError _);
        }

        public bool Validate(T value, out string? errorText)
        {
            var isValid = Validate(value, out ValidationError validationError);
            // The text follows the same mapping as elsewhere, so a valid value gets the "no error"
            // text, not null.
            errorText = GetValidationErrorText(value, validationError);
            return isValid;
        }

        public override string? GetLastValidationErrorText()
        {
            return GetValidationErrorText(Value, LastValidationError);
        }

        public override DataObjectValue CloneWithInitialProperties(bool withValue)
        {
            var clonedValue = CloneWithInitialPropertiesImpl();
            if (withValue)
            {
                // Only Value is copied, not ValueBase. The Value setter first marks the clone as
                // UserInput, and the next line overwrites this with the source's origin.
                clonedValue.Value = Value;
                clonedValue.OriginOfValue = OriginOfValue;
            }
            return clonedValue;
        }

        public override bool SetValueBase(byte[]? valueRaw, OriginOfValue originOfValue = OriginOfValue.Actuator)
        {
            _valueSetFromMethod = true;
            // The ValueBase setter copies the converted base into Value before the origin is
            // assigned, so the result reflects the new base.
            ValueBase = DataObjectValueConverter.ToValue(valueRaw);
            OriginOfValue = originOfValue;
            _valueSetFromMethod = false;
            return Value is not null;
        }

        public override bool SetValueBase(string? valueRaw, OriginOfValue originOfValue = OriginOfValue.File)
        {
            _valueSetFromMethod = true;
            ValueBase = DataObjectValueConverter.ToValue(valueRaw);
            OriginOfValue = originOfValue;
            _valueSetFromMethod = false;
            return Value is not null;
        }

        public override bool SetValue(string? valueRaw, OriginOfValue origin = OriginOfValue.File)
        {
            _valueSetFromMethod = true;
            // Changes only the current value, so ValueBase stays as it was and the two can differ
            // afterwards.
            Value = DataObjectValueConverter.ToValue(valueRaw);
            OriginOfValue = origin;
            _valueSetFromMethod = false;
            return Value is not null;
        }

        public bool SetValueBase(T? valueRaw, OriginOfValue originOfValue = OriginOfValue.Actuator)
        {
            _valueSetFromMethod = true;
            ValueBase = valueRaw;
            OriginOfValue = originOfValue;
            _valueSetFromMethod = false;
            return Value is not null;
        }

        public sealed override void SetValueBaseToValue()
        {
            _valueSetFromMethod = true;
            Value = ValueBase;
            _valueSetFromMethod = false;
        }

        public sealed override void SetValueToValueBase()
        {
            _valueSetFromMethod = true;
            // The ValueBase setter copies the value straight back into Value, which is then
            // unchanged and raises nothing.
            ValueBase = Value;
            _valueSetFromMethod = false;
        }

        protected override bool IsValueBaseDifferentToValue()
        {
            // Uses the default equality comparer for T, so for reference types this depends on
            // their Equals.
            return !EqualityComparer<T?>.Default.Equals(Value, ValueBase);
        }

        protected virtual bool Validate(T value, out ValidationError error)
        {
            // The base rule rejects only null; subclasses override this for range and format
            // checks.
            if (value is null)
            {
                error = ValidationError.ValueIsNullOrEmpty;
                return false;
            }

            error = ValidationError.NoError;
            return true;
        }

        protected override string UpdateIsValid()
        {
            string? errorText;
            // A null Value records ValueIsNullOrEmpty and its text without calling Validate.
            if (Value is null)
            {
                IsValid = false;
                LastValidationError = ValidationError.ValueIsNullOrEmpty;
                errorText = GetValidationErrorText(Value, LastValidationError);
                LastValidationErrorDisplayText = errorText;
                return errorText;
            }

            // Both the error code and its display text are stored, and the text is returned to the
            // caller.
            IsValid = Validate(out var validationError);
            LastValidationError = validationError;
            errorText = GetValidationErrorText(Value, LastValidationError);
            LastValidationErrorDisplayText = errorText;
            return errorText;
        }

        protected override void OnValueChanged()
        {
            UpdateIsValid();
            // IsValid is already refreshed when base.OnValueChanged runs.
            base.OnValueChanged();
        }

        protected sealed override string? GetDisplayValueDefault(CultureInfo? cultureInfo)
        {
            return GetDisplayValue(ValueDefault, cultureInfo);
        }

        protected virtual string? GetDisplayValue(T? value, CultureInfo? cultureInfo)
        {
            // The default display is ToString, and null for a null value.
            return value?.ToString();
        }

        protected string? GetValidationErrorText(T value, ValidationError validationError)
        {
            // Some errors use fixed localized texts, and the placeholders are replaced with the
            // display text of the current Value. Range, length and command errors go to
            // GetValidationErrorTextImpl, which gives null unless overridden. Any unlisted code
            // throws ArgumentOutOfRangeException.
            return validationError switch
            {
                ValidationError.Undefined => string.Empty,
                ValidationError.NoError => SoftwareTexts.T_ServiceError_NoErrorOccured,
                ValidationError.ValueIsNullOrEmpty => SoftwareTexts.T_DataObjectsLocalizer_ValueIsNull,
                ValidationError.SelectionInvalidNoSuitableElementInValueList => SoftwareTexts.T_DataObjectsLocalizer_EnumInvalidSelection.Replace("$VALUE$", GetDisplayValue(_currentCultureInfo)),
                ValidationError.RuleNotFulfilled => SoftwareTexts.T_DataObjectsLocalizer_EnumRuleNotFulfilled.Replace("$VALUE$", GetDisplayValue(_currentCultureInfo)),
                ValidationError.InvalidFormat => SoftwareTexts.T_DataObjectsLocalizer_IpInvalidFormat.Replace("$IPADDRESS$", GetDisplayValue(_currentCultureInfo)),
                ValidationError.LessThanMinValue => GetValidationErrorTextImpl(value, validationError),
                ValidationError.GreaterThanMaxValue => GetValidationErrorTextImpl(value, validationError),
                ValidationError.MinValueGreaterThanMaxValue => GetValidationErrorTextImpl(value, validationError),
                ValidationError.BsElementsWriteProtected => SoftwareTexts.T_DataObjectsLocalizer_BsRuleNotFulfilledWriteProtected,
                ValidationError.ExceedsMaxInputLength => GetValidationErrorTextImpl(value, validationError),
                ValidationError.DrvCmdReservedBitsSet => GetValidationErrorTextImpl(value, validationError),
                ValidationError.DrvCmdDriveCommandBitsSetNotExclusive => GetValidationErrorTextImpl(value, validationError),
                ValidationError.DrvCmdBothDirectionBitsTrue => GetValidationErrorTextImpl(value, validationError),
                ValidationError.DrvCmdTargetPositionGreaterThanMaxValue => GetValidationErrorTextImpl(value, validationError),
                ValidationError.DrvCmdNumberOfRevolutionsGreaterThanMaxValue => GetValidationErrorTextImpl(value, validationError),
                ValidationError.DrvCmdUnknownError => GetValidationErrorTextImpl(value, validationError),
                ValidationError.DrvCmdBit28SetWhileOpenOrClose => GetValidationErrorTextImpl(value, validationError),
                ValidationError.DrvCmdBit27SetWhileOpenOrClose => GetValidationErrorTextImpl(value, validationError),
                ValidationError.DrvCmdBit26SetWhileOpenOrClose => GetValidationErrorTextImpl(value, validationError),
                ValidationError.DrvCmdSetPositionSetWhileOpenOrClose => GetValidationErrorTextImpl(value, validationError),
                ValidationError.EwcErrorClassGreaterThanMaxValue => GetValidationErrorTextImpl(value, validationError),
                ValidationError.EwcByte4GreaterThanMaxValueWhileErrorClassDataObject => GetValidationErrorTextImpl(value, validationError),
                ValidationError.EwcByte4GreaterThanMaxValueWhileErrorClassSystem => GetValidationErrorTextImpl(value, validationError),
                ValidationError.EwcByte4ExceedsMaxValueWhileErrorClassOtherThanDataObjectOrSystem => GetValidationErrorTextImpl(value, validationError),
                ValidationError.InvalidCharacters => SoftwareTexts.T_DataObjectsLocalizer_StringInvalidCharacters,
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        protected virtual string? GetValidationErrorTextImpl(T value, ValidationError validationError)
        {
            return null;
        }

        private bool Validate(out ValidationError error)
        {
            // The null-forgiving operator is used here because UpdateIsValid calls this only after
            // checking that Value is not null.
            return Validate(Value!, out error);
        }
    }
}
