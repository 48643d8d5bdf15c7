/*
 * Looks up its text through an injected localization service, while the base constructor still
 * hooks the lookup to the static instance's LanguageChanged event.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.Client.Modules.Localization.Common.Logic.Service
{
    public class TranslatableStringEx : TranslatableString
    {
        private readonly ILocalizationService _localizationService;

        public TranslatableStringEx()
        {
        }

        public TranslatableStringEx(string resourceKey, ILocalizationService localizationService)
            : base(resourceKey)
        {
            _localizationService = localizationService;
            UpdateText();
        }

        protected override void UpdateText()
        {
            // The base constructor calls this override before the service field is set, so this
            // guard makes that first call do nothing and the constructor repeats it.
            if (_localizationService == null) return;

            Text = ResourceKey != null ? _localizationService.GetText(ResourceKey) : string.Empty;
        }
    }
}
