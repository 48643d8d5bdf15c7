/*
 * Holds the serializable options for a parameter download: template names mapped to string lists,
 * the selected template name, and three checkbox flags that notify bindings through ReactiveUI
 * when changed.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.Parameterization
{
    [Serializable]
    public class ParameterDownloadSettings : ReactiveUI.ReactiveObject
    {
        /// <summary>
        /// A plain public field rather than a property, so replacing it or editing its lists raises
        /// no change notification.
        /// </summary>
        public SerializableDictionary<string, List<string>> TemplateDictionary;
        private string templateDictionaryStringKey;

        public ParameterDownloadSettings()
        {
            TemplateDictionary = new SerializableDictionary<string, List<string>>();
            templateDictionaryStringKey = "";

            // Both checkboxes start ticked; OverwriteDeviceKeyChecked keeps the bool default of
            // false.
            AllParametersChecked = true;
            SelectedParametersChecked = true;
        }

        public string SelectedTemplateItem
        {
            get => templateDictionaryStringKey;
            set
            {
                // Ordinal equality skips the notification when the value is unchanged, so setting
                // "" on a fresh instance raises nothing.
                if (string.Equals(templateDictionaryStringKey, value, StringComparison.Ordinal))
                {
                    return;
                }

                templateDictionaryStringKey = value;
                this.RaisePropertyChanged(nameof(SelectedTemplateItem));
            }
        }


        /// <summary>
        /// Fody weaves these auto-properties into setters that raise PropertyChanged, like
        /// SelectedTemplateItem does by hand.
        /// </summary>
        [Reactive] public bool AllParametersChecked { get; set; }

        [Reactive] public bool SelectedParametersChecked { get; set; }

        [Reactive] public bool OverwriteDeviceKeyChecked { get; set; }
    }
}
