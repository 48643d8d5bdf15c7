/*
 * Represents an 8-bit value initialised to zero, with a translatable title that notifies the view
 * when it changes.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public sealed class Constant8BitViewModel : UIntXViewModel
    {
        private TranslatableString _title;

        public Constant8BitViewModel()
            : base(8)
        {
            Value = 0;
        }

        public TranslatableString Title
        {
            get => _title;
            set => Set(ref _title, value);
        }
    }
}
