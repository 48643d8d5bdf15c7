using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Definitions;
using ReactiveUI;

namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels
{
    /// <summary>
    /// Setting holding a value of type T with its default and initial value.
    /// </summary>
    public abstract class UiSettingBase<T> : ReactiveObject, IApplicationSetting
    {
        private T _value;

        protected UiSettingBase(SettingType settingType, T defaultValue, T initialValue)
        {
            SettingType = settingType;
            DefaultValue = defaultValue;
            InitialValue = initialValue;
            _value = initialValue;
        }

        /// <summary>Setting made from a definition; it starts at the definition's default value.</summary>
        protected UiSettingBase(ApplicationSettingDefinitionBase<T> definition)
            : this(definition.SettingType, definition.DefaultValue, definition.DefaultValue)
        {
            SettingDefinition = definition;
        }

        public SettingType SettingType { get; }

        public IApplicationSettingDefinition SettingDefinition { get; }

        public bool ShowAdditionalButton => SettingDefinition?.ShowAdditionalButton ?? false;

        public Action AdditionalButtonAction { get; set; }

        public T DefaultValue { get; }

        public T InitialValue { get; private set; }

        public T Value
        {
            get => _value;
            set
            {
                if (EqualityComparer<T>.Default.Equals(_value, value)) return;
                this.RaiseAndSetIfChanged(ref _value, value);
                this.RaisePropertyChanged(nameof(IsChanged));
            }
        }

        public bool IsChanged => !EqualityComparer<T>.Default.Equals(_value, InitialValue);

        public void ResetToDefault() => Value = DefaultValue;

        public void ResetToInitialValue() => Value = InitialValue;

        public void AcceptValue()
        {
            InitialValue = _value;
            this.RaisePropertyChanged(nameof(IsChanged));
        }

        public virtual string GetValueAsString() => _value?.ToString() ?? string.Empty;

        public bool SetValueFromString(string value)
        {
            if (!TryParse(value, out var parsed)) return false;
            Value = parsed;
            return true;
        }

        /// <summary>Reads a value from its stored text (the reverse of GetValueAsString).</summary>
        protected abstract bool TryParse(string text, out T value);
    }
}
