/*
 * View-model item for one diagnosis indicator, keyed by a process-data id and tagged with a
 * diagnosis category. Its display name is a translatable diagnosis text built from that same id.
 * Setting Active drives Blinking: a false-to-true change starts blinking and a true-to-false
 * change stops it. IsHidden is a separate notifying flag that does not affect either of the other
 * two.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.FX.App.CDT2.Ui.Device.Models
{
    public class DeviceStatusQuickInfoItem : GalaSoft.MvvmLight.ViewModelBase
    {
        private bool _active;
        private bool _blinking;
        private bool _isHidden;

        public DeviceStatusQuickInfoItem(string procDataId, DiagnosisCategory diagnosisCategory)
        {
            ProcDataId = procDataId;
            DiagnosisCategory = diagnosisCategory;
            Name = new TranslatableString(procDataId, TextType.Diag);
        }

        public string ProcDataId { get; }
        public TranslatableString Name { get; }

        public bool Active
        {
            get => _active;
            set
            {
                // The old value is captured before Set so the transition can be detected
                // afterwards. Assigning the same value again touches neither branch, so a blink
                // that was cleared elsewhere is not restarted.
                var old = _active;
                Set(() => Active, ref _active, value);
                if (!old && value)
                {
                    Blinking = true;
                }
                else if (old && !value)
                {
                    Blinking = false;
                }
            }
        }

        public bool Blinking
        {
            get => _blinking;
            set => Set(() => Blinking, ref _blinking, value);
        }

        public bool IsHidden
        {
            get => _isHidden;
            set
            {
                if (value == _isHidden)
                {
                    return;
                }
                _isHidden = value;
                RaisePropertyChanged(nameof(IsHidden));
            }
        }

        public DiagnosisCategory DiagnosisCategory { get; }
    }
}
