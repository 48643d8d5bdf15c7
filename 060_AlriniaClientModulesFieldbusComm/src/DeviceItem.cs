/*
 * Bindable entry for one device address, holding the address, a status text and whether a device
 * was found there. Each setter goes through OnPropertyChanged, which assigns the value and raises
 * PropertyChanged only when it differs.
 */
using System.ComponentModel;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    public class DeviceItem : INotifyPropertyChanged
    {
        private int _address;
        private string _status;
        private bool _isFound;

        public int Address
        {
            get => _address;
            set => OnPropertyChanged(ref _address, value);
        }

        public string Status
        {
            get => _status;
            set => OnPropertyChanged(ref _status, value);
        }

        public bool IsFound
        {
            get => _isFound;
            set => OnPropertyChanged(ref _isFound, value);
        }

        public DeviceItem(int address, bool isFound)
        {
            // These assignments raise events too, but no handler can be attached yet during
            // construction.
            Address = address;
            IsFound = isFound;
        } 
        
        #region  ------------- INotifyPropertyChanged ------------------

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // EqualityComparer<T>.Default compares without boxing, so setting the same address or
            // flag again raises no event.
            if (!System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
