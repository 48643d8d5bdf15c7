/*
 * Holds the shared state of one identified data value for UI binding: validity, initialization,
 * change, read/write state, origin, read-only flag and culture-dependent display strings. Derived
 * classes own the actual value, base value and default. Each state setter raises property-changed
 * only when the value really changes, then forwards the new value to its matching reactive subject
 * through TryInvokeOnMainThread, so bindings and Rx subscribers see the same transitions. Derived
 * classes call OnValueChanged or OnValueBaseChanged after storing a new value or base value. Both
 * refresh the matching display string, notify listeners and recompute IsChanged. UpdateTexts
 * stores the culture that later display computations use.
 */
using System;
using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public abstract partial class DataObjectValue : DisposableNotifyObject
    {
        public event EventHandler? ValueChanged;

        /// <summary>
        /// Set once at construction; the clone methods of the derived classes pass it on unchanged.
        /// </summary>
        public string ID { get; }

        public bool Initialized
        {
            get => _initialized;
            protected set
            {
                // RaiseAndSetIfChanged returns true only when the field actually changed, so
                // setting the same flag twice pushes nothing more to InitializedObs.
                if (RaiseAndSetIfChanged(ref _initialized, value))
                {
                    TryInvokeOnMainThread(() => { InitializedObs.GetSubject().OnNext(value); });
                }
            }
        }

        public bool IsValid
        {
            get => _isValid;
            protected set
            {
                // Settable only from derived classes or through SetValidity; like every state
                // subject here, the push goes through TryInvokeOnMainThread.
                if (RaiseAndSetIfChanged(ref _isValid, value))
                {
                    TryInvokeOnMainThread(() => { IsValidObs.GetSubject().OnNext(value); });
                }
            }
        }

        public bool IsChanged
        {
            get => _isChanged;
            set
            {
                // Publicly settable, but UpdateIsChanged overwrites it from the value comparison
                // on the next value or base-value change.
                if (RaiseAndSetIfChanged(ref _isChanged, value))
                {
                    TryInvokeOnMainThread(() => { IsChangedObs.GetSubject().OnNext(value); });
                }
            }
        }

        public ReadWriteState ReadWriteState
        {
            get => _readWriteState;
            set
            {
                if (RaiseAndSetIfChanged(ref _readWriteState, value))
                {
                    // The read/write state is published on ValueStateObs, whose name differs from
                    // the property's.
                    TryInvokeOnMainThread(() => { ValueStateObs.GetSubject().OnNext(value); });
                }
            }
        }

        public OriginOfValue OriginOfValue
        {
            get => _originOfValue;
            set
            {
                if (RaiseAndSetIfChanged(ref _originOfValue, value))
                {
                    TryInvokeOnMainThread(() => { OriginOfValueObs.GetSubject().OnNext(value); });
                }
            }
        }

        public ValidationError LastValidationError
        {
            get => _lastValidationError;
            // The error code has no subject; only property-changed is raised for it.
            protected set => RaiseAndSetIfChanged(ref _lastValidationError, value);
        }

        public string? LastValidationErrorDisplayText
        {
            // Computed lazily: while the backing field is null, the getter calls UpdateIsValid and
            // caches its text. If that returns null, the next read calls it again.
            get => _lastValidationErrorDisplayText ??= UpdateIsValid();
            protected set => RaiseAndSetIfChanged(ref _lastValidationErrorDisplayText, value);
        }

        public string? DisplayValue
        {
            get => _displayValue;
            private set => RaiseAndSetIfChanged(ref _displayValue, value);
        }

        public string? DisplayValueBase
        {
            get => _displayValueBase;
            private set => RaiseAndSetIfChanged(ref _displayValueBase, value);
        }

        public string? DisplayValueDefault
        {
            // Built on first read from the stored culture; UpdateDisplayValues replaces it when
            // the culture changes.
            get => _displayValueDefault ??= GetDisplayValueDefault(_currentCultureInfo);
            private set => RaiseAndSetIfChanged(ref _displayValueDefault, value);
        }

        public string? DisplayRange
        {
            get => _displayRange;
            protected set => RaiseAndSetIfChanged(ref _displayRange, value);
        }

        public string DisplayName
        {
            get => _displayName;
            set => RaiseAndSetIfChanged(ref _displayName, value);
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                if (RaiseAndSetIfChanged(ref _isReadOnly, value))
                {
                    TryInvokeOnMainThread(() => { IsReadOnlyObs.GetSubject().OnNext(value); });
                }
            }
        }

        /// <summary>
        /// These two subjects carry no payload and only signal that value or base value changed;
        /// readers fetch the new state from the object.
        /// </summary>
        public BehaviorSubjectEx<System.Reactive.Unit> ValueObs { get; } = new(System.Reactive.Unit.Default);

        public BehaviorSubjectEx<System.Reactive.Unit> ValueBaseObs { get; } = new(System.Reactive.Unit.Default);

        /// <summary>
        /// Each state subject is created with a starting value; the boolean ones start at false,
        /// matching the defaults of their backing fields.
        /// </summary>
        public BehaviorSubjectEx<bool> IsValidObs { get; } = new(false);

        public BehaviorSubjectEx<bool> InitializedObs { get; } = new(false);

        public BehaviorSubjectEx<bool> IsReadOnlyObs { get; } = new(false);

        public BehaviorSubjectEx<bool> IsChangedObs { get; } = new(false);

        public BehaviorSubjectEx<ReadWriteState> ValueStateObs { get; } = new(ReadWriteState.Undefined);

        public BehaviorSubjectEx<OriginOfValue> OriginOfValueObs { get; } = new(OriginOfValue.NotInitialized);

        public abstract bool HasDefaultValue { get; }
        public abstract bool IsValueEqualsToDefault { get; }

        protected DataObjectValue(string id)
        {
            ID = id;
        }

        /// <summary>
        /// Sets whether the value counts as valid and where it came from, without validating the
        /// value again.
        /// </summary>
        public void SetValidity(bool isValid, OriginOfValue origin)
        {
            // Both assignments go through the property setters, so each one notifies and publishes
            // only if it changes.
            IsValid = isValid;
            OriginOfValue = origin;
        }

        /// <summary>
        /// Callers that leave out the origin get Actuator for byte input and File for string input.
        /// </summary>
        public abstract bool SetValueBase(byte[] valueRaw, OriginOfValue origin = OriginOfValue.Actuator);
        public abstract bool SetValueBase(string valueRaw, OriginOfValue origin = OriginOfValue.File);
        public abstract bool SetValue(string valueRaw, OriginOfValue origin = OriginOfValue.File);
        public abstract decimal? GetValueAsDecimal();
        public abstract decimal? GetValueAsDecimal(string valueRaw);
        public abstract void CheckValueString(string value, out bool canBeParsed, out bool isValid);
        public abstract DataObjectValue CloneWithInitialProperties(bool withValue);
        public abstract void SetValueDefaultToValueBase();
        public abstract void SetValueDefaultToValue();
        public abstract string? GetValueAsString();
        public abstract string? GetValueDefaultAsString();
        public abstract string? GetDisplayValue(string valueRaw);
        public abstract byte[]? GetValueAsByteArray();
        public abstract string? GetLastValidationErrorText();
        public abstract void SetValueBaseToValue();
        public abstract void SetValueToValueBase();

        public virtual void UpdateTexts(CultureInfo cultureInfo)
        {
            // The stored culture is used by the display computations below, including the lazy
            // default text and those run in OnValueChanged and OnValueBaseChanged.
            _currentCultureInfo = cultureInfo;
            UpdateDisplayValues();
        }

        public override string ToString()
        {
            // Returns the cached display string, refreshed by OnValueChanged and
            // UpdateDisplayValues, not recomputed here.
            return DisplayValue!;
        }

        protected abstract string? UpdateIsValid();
        protected abstract string? GetDisplayValueDefault(CultureInfo cultureInfo);
        protected abstract bool IsValueBaseDifferentToValue();
        public abstract string GetDisplayValue(CultureInfo cultureInfo);
        public abstract string GetDisplayValueBase(CultureInfo cultureInfo);

        protected virtual void OnValueChanged()
        {
            // Order matters: the display string is refreshed first, so ValueChanged handlers and
            // ValueObs subscribers read the new text, and IsChanged is recomputed last from the
            // stored value and base value.
            DisplayValue = GetDisplayValue(_currentCultureInfo);

            ValueChanged?.Invoke(this, EventArgs.Empty);

            TryInvokeOnMainThread(() => { ValueObs.GetSubject().OnNext(System.Reactive.Unit.Default); });

            UpdateIsChanged();
        }

        protected void OnValueBaseChanged()
        {
            // Same sequence for the base value, except that no ValueChanged event is raised; only
            // ValueBaseObs signals the change.
            DisplayValueBase = GetDisplayValueBase(_currentCultureInfo);

            TryInvokeOnMainThread(() => { ValueBaseObs.GetSubject().OnNext(System.Reactive.Unit.Default); });

            UpdateIsChanged();
        }

        protected void UpdateIsChanged()
        {
            // True exactly when the derived class reports that base value and value differ; both
            // change handlers end here, so it follows changes on either side.
            IsChanged = IsValueBaseDifferentToValue();
        }

        protected void UpdateDisplayValues()
        {
            // Refreshes only the current-value and default texts; DisplayValueBase keeps its text
            // until the base value changes again.
            DisplayValue = GetDisplayValue(_currentCultureInfo);
            DisplayValueDefault = GetDisplayValueDefault(_currentCultureInfo);
        }

        /// <summary>
        /// Protected so derived classes pass it to their formatting; UpdateTexts replaces it.
        /// </summary>
        protected CultureInfo _currentCultureInfo;
        private bool _initialized;
        private bool _isValid;
        private bool _isChanged;
        private string? _displayValue;
        private string? _displayValueBase;
        private string? _displayValueDefault;
        private string? _displayRange;
        private string _displayName;
        private bool _isReadOnly;

        private ReadWriteState _readWriteState;
        private OriginOfValue _originOfValue;
        private ValidationError _lastValidationError;
        private string? _lastValidationErrorDisplayText;
    }
}
