using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData
{
    /// <summary>
    /// One bit of an eight-bit row.
    /// </summary>
    public abstract class BitRepresentationBase : ReactiveObject
    {
        private bool _value;
        private bool _isReadOnly;

        public bool Value
        {
            get => _value;
            set => this.RaiseAndSetIfChanged(ref _value, value);
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => this.RaiseAndSetIfChanged(ref _isReadOnly, value);
        }

        /// <summary>
        /// False for a slot without caption, which the view does not show.
        /// </summary>
        public abstract bool IsVisible { get; }

        public abstract string Text { get; }
    }
}
