/*
 * One selectable command: a byte value, an optional text id for localized lookup, and display text
 * whose setter notifies only when the text actually changes.
 */
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class MpvEnumItem : ViewModelBase
    {
        private string _text;

        public string Text
        {
            get => _text;
            set
            {
                if (value == _text)
                {
                    return;
                }

                _text = value;
                RaisePropertyChanged();
            }
        }

        public string TextId { get; set; }

        public byte Value { get; set; }
    }
}
