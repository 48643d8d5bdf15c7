/*
 * A ribbon toggle button with a checked state, an enabled flag and a second title for the checked
 * state. Changing IsChecked raises an IsCheckedChanged event carrying the new value in addition to
 * the property notifications.
 */
using System;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using System.Windows.Media;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public class ItemToggleButton : ItemTextAndImageBase
    {
        private bool _isChecked;
        private bool _isEnabled;

        public event EventHandler<bool> IsCheckedChanged;

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked == value) return;
                // The event fires only when Set reports a change, after the field holds the new
                // value.
                if (Set(ref _isChecked, value)) IsCheckedChanged?.Invoke(this, value);
                RaisePropertyChanged();
            }
        }

        public TranslatableString CheckedDisplayText { get; }

        public ItemToggleButton(string displayTextId, string checkedDisplayTextId = null, ImageSource smallImage = null, ImageSource largeImage = null) : base(displayTextId, smallImage, largeImage)
        {
            // Toggle buttons start enabled.
            IsEnabled = true;
            // Without a checked text id, CheckedDisplayText is the same object as DisplayText.
            CheckedDisplayText = checkedDisplayTextId == null
                ? DisplayText
                : new TranslatableString(checkedDisplayTextId, Alrinia.Client.Modules.Utils.Common.Logic.Text.TextType.LongText);
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (_isEnabled == value) return;
                Set(ref _isEnabled, value);
                RaisePropertyChanged();
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // When no checked id was given, this object is the one base.Dispose has already
            // reached.
            CheckedDisplayText?.Dispose();
        }
    }
}
