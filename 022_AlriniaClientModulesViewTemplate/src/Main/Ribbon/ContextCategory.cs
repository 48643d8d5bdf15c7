/*
 * A ribbon category that can be shown and hidden, remembers the type of the provider that made it
 * and carries a translated title. Show makes it visible and makes sure one page is selected,
 * re-selecting it if one already was.
 */
using System;
using System.Linq;
using GalaSoft.MvvmLight;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public class ContextCategory : Category
    {
        private bool _isVisible;
        private bool _hideIfNotFocused;
        /// <summary>
        /// ContextCategoryProvider passes its own runtime type here.
        /// </summary>
        public Type ProviderType { get; }
        public TranslatableString DisplayText { get; }

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (_isVisible == value) return;
                Set(ref _isVisible, value);
                RaisePropertyChanged();
            }
        }

        public bool HideIfNotFocused
        {
            get { return _hideIfNotFocused; }
            set
            {
                if (_hideIfNotFocused == value) return;
                Set(ref _hideIfNotFocused, value);
                RaisePropertyChanged();
            }
        }

        public ContextCategory(Type providerType, string displayTextId, params Page[] pages)
            : base(pages)
        {
            ProviderType = providerType;
            DisplayText = new TranslatableString(displayTextId, TextType.LongText);
            // New context categories start visible and hide when not focused.
            HideIfNotFocused = true;
            IsVisible = true;
        }

        public override void Dispose()
        {
            // The title is disposed first, then the base class.
            DisplayText.Dispose();
            base.Dispose();
        }

        public void Show()
        {
            IsVisible = true;
            // With no page selected, the first page is selected; First throws when Pages is empty.
            if (!Pages.Any(x => x.IsSelected))
            {
                Pages.First().Select();
            }
            else
            {
                // Force refresh of the selected page
                var selectedPage = Pages.First(x => x.IsSelected);
                // Both setter calls pass the equality guard, so IsSelected notifies twice and
                // bindings react although the value ends unchanged.
                selectedPage.Unselect();
                selectedPage.Select();
            }
        }

        public void Hide()
        {
            IsVisible = false;
        }
    }
}
