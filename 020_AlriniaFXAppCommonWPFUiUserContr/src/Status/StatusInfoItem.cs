using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Status
{
    /// <summary>
    /// One selectable status code (the low seven bits of the status byte) and its text.
    /// </summary>
    public class StatusInfoItem : ObservableObject
    {
        private uint _value;

        public StatusInfoItem(uint value, string text)
        {
            _value = value;
            Text = text;
        }

        public string Text { get; }

        /// <summary>
        /// Settable, so the "ERROR" item can carry a code that has no item of its own.
        /// </summary>
        public uint Value
        {
            get => _value;
            set => Set(ref _value, value);
        }
    }
}
