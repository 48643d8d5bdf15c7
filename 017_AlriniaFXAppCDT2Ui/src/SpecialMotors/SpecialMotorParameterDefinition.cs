/*
 * Holds one parameter definition whose display Name is looked up from the localization service by
 * its Identifier. The name is looked up again whenever the language changes. Each update goes
 * through the Name setter, so bindings receive a change notification with the new text.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

using GalaSoft.MvvmLight;

using System;

using Alrinia.Client.Modules.Utils.Common.Logic.Text;


namespace Alrinia.FX.App.CDT2.Ui.SpecialMotors
{
    public class SpecialMotorParameterDefinition : ViewModelBase
    {
        public SpecialMotorParameterDefinition(string identifier, AlternativeTextType alternativeTextType)
        {
            _alternativeTextType = alternativeTextType;
            // A null identifier throws here, before the language event is subscribed or any lookup
            // happens.
            Identifier = identifier ?? throw new ArgumentNullException(nameof(identifier));

            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;
            
            // This first call fills Name straight away instead of waiting for a language change.
            UpdateSoftwareText();
        }

        private void InstanceOnLanguageChanged(object? sender, EventArgs e)
        {
            UpdateSoftwareText();
        }
        
        private void UpdateSoftwareText()
        {
            Name = LocalizationService.Instance.GetDataObjectText(Identifier, TextType.TABULARSOFTWARE, _alternativeTextType);
        }

        private readonly AlternativeTextType _alternativeTextType;
        
        private string? _name;

        public string? Name
        {
            get => _name;
            // Set raises PropertyChanged only when the new text differs from the stored one.
            set => Set(nameof(Name), ref _name, value);
        }

        public string Unit { get; set; }

        public string Identifier { get; }
    }
}
