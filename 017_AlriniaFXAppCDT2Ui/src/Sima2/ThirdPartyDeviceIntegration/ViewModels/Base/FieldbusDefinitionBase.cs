/*
 * Base view model for one fieldbus definition placed by ByteOffset and Bit, with OutOfRange and
 * BitWithnoFunctionConsumed flags and a Changed marker. Every setter except Changed returns early
 * on an equal value and otherwise raises PropertyChanged under its own name through MvvmLight.
 * Changed raises on every assignment, even when the value is the same, so listeners such as
 * FieldbusCommandsViewModel are told each time it is set. Subclasses supply the Function text.
 */
using System.ComponentModel;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Base
{
    public abstract class FieldbusDefinitionBase : ViewModelBase
    {
        private uint _byteOffset;
        private uint _bit;
        private bool _outOfRange;
        private bool _bitWithnoFunctionConsumed;
        private bool _changed;

        /// <summary>
        /// Set once in the constructor; FieldbusCommandsViewModel hands its own proxy to each
        /// definition it creates.
        /// </summary>
        public FieldDeviceProxyViewModel ProxyViewModel { get; }

        protected FieldbusDefinitionBase(FieldDeviceProxyViewModel proxyViewModel)
        {
            ProxyViewModel = proxyViewModel;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Changed))
            {
                Changed = true;
            }
        }

        /// <summary>
        /// Read-only text that each subclass must provide.
        /// </summary>
        public abstract string Function { get; }

        public uint ByteOffset
        {
            get => _byteOffset;
            set
            {
                if (value == _byteOffset)
                {
                    return;
                }

                _byteOffset = value;
                RaisePropertyChanged();
            }
        }

        public uint Bit
        {
            get => _bit;
            set
            {
                if (value == _bit)
                {
                    return;
                }

                _bit = value;
                RaisePropertyChanged();
            }
        }


        public bool OutOfRange
        {
            get => _outOfRange;
            set
            {
                if (value == _outOfRange)
                {
                    return;
                }

                _outOfRange = value;
                RaisePropertyChanged();
            }
        }

        public bool BitWithnoFunctionConsumed
        {
            get => _bitWithnoFunctionConsumed;
            set
            {
                if (value == _bitWithnoFunctionConsumed)
                {
                    return;
                }

                _bitWithnoFunctionConsumed = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// No equality check: assigning false to an item that is already false still raises
        /// PropertyChanged, which FieldbusCommandsViewModel forwards as CommandsChanged.
        /// </summary>
        public bool Changed
        {
            get => _changed;
            set
            {
                _changed = value;
                RaisePropertyChanged();
            }
        }
    }
}
