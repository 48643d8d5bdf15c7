using System.ComponentModel;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;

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
    }
}
