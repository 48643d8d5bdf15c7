using System;
using System.ComponentModel;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Definitions;

namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels
{
    /// <summary>
    /// One editable application setting. The value is edited live; the initial value is the one
    /// last accepted (loaded or saved), the default the one the definition gives.
    /// </summary>
    public interface IApplicationSetting : INotifyPropertyChanged
    {
        SettingType SettingType { get; }

        /// <summary>True while the value differs from the initial value.</summary>
        bool IsChanged { get; }

        void ResetToDefault();

        void ResetToInitialValue();

        /// <summary>Makes the current value the initial value (after a save).</summary>
        void AcceptValue();

        /// <summary>The value as stored in the settings store.</summary>
        string GetValueAsString();

        /// <summary>Sets the value from its stored text; false when the text is no valid value.</summary>
        bool SetValueFromString(string value);

        /// <summary>The definition the setting was made from (null for settings made without one).</summary>
        IApplicationSettingDefinition SettingDefinition { get; }

        bool ShowAdditionalButton { get; }

        /// <summary>Runs when the setting's additional button is pressed.</summary>
        Action AdditionalButtonAction { get; set; }
    }
}
