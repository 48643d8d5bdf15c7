/*
 * Represents one enumeration entry: a numeric identifier, text inherited from TextIdItem, and
 * Disabled and IsEditable flags, each setter raising PropertyChanged only when the value really
 * changes.
 */
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Enumeration
{
    public class EnumItem : TextIdItem
    {
        /// <summary>
        /// Set once in the constructor; EnumViewModel.AddItem reads it through
        /// IgnoreDoubleIdentifier to let this item share an identifier with one already in the
        /// list.
        /// </summary>
        private readonly bool _ignoreDoubleIdentifier;
        private ushort _identifier;
        private bool _disabled;

        /// <summary>
        /// Identifier goes through its setter, so an identifier of 0 equals the field's default and
        /// raises no notification.
        /// </summary>
        public EnumItem(ushort identifier, string text, bool ignoreDoubleIdentifier = false)
        {
            _ignoreDoubleIdentifier = ignoreDoubleIdentifier;
            Identifier = identifier;
            Text = text;
        }

        public ushort Identifier
        {
            get => _identifier;
            set
            {
                if (value == _identifier) return;

                _identifier = value;
                RaisePropertyChanged(nameof(Identifier));
            }
        }

        public bool Disabled
        {
            get => _disabled;
            set
            {
                if (value == _disabled) return;

                _disabled = value;
                RaisePropertyChanged(nameof(Disabled));
            }
        }

        private bool _isEditable;

        public bool IsEditable
        {
            get => _isEditable;
            set
            {
                if (value == _isEditable) return;
                _isEditable = value;
                RaisePropertyChanged(nameof(IsEditable));
            }
        }

        public bool IgnoreDoubleIdentifier => _ignoreDoubleIdentifier;    }
}
