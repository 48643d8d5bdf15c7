/*
 * Represents a 16-bit value that starts at zero and carries a translatable title whose setter
 * raises change notification for the view.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public sealed class Constant16BitViewModel : UIntXViewModel
    {
        private TranslatableString _title;

        public Constant16BitViewModel(DataItem register) 
            : base(16)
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
