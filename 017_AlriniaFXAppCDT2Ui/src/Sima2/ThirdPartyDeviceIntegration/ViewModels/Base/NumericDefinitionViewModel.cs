/*
 * Extends the fieldbus definition with a bit length, a signed raw value range and an endianness
 * swap flag. Setters store values as given and compare only against the current value before
 * raising PropertyChanged, so no check ties RawMin to RawMax or BitLen to the position fields.
 */
using System.ComponentModel;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Base
{
    public abstract class NumericDefinitionViewModel : FieldbusDefinitionBase
    {
        /// <summary>
        /// FieldbusCommandsViewModel treats a BitLen change on a numeric command as a change of the
        /// command set, alongside ByteOffset and Bit.
        /// </summary>
        private uint _bitLen;

        /// <summary>
        /// Signed, unlike the unsigned offset and length fields, so negative raw bounds are
        /// allowed.
        /// </summary>
        private int _rawMin;
        private int _rawMax;
        private bool _endianSwap;

        protected NumericDefinitionViewModel(FieldDeviceProxyViewModel proxyViewModel) : base(proxyViewModel)
        {
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Changed))
            {
                Changed = true;
            }
        }

        public uint BitLen
        {
            get => _bitLen;
            set
            {
                if (value == _bitLen)
                {
                    return;
                }

                _bitLen = value;
                RaisePropertyChanged();
            }
        }

        public int RawMin
        {
            get => _rawMin;
            set
            {
                if (value == _rawMin)
                {
                    return;
                }

                _rawMin = value;
                RaisePropertyChanged();
            }
        }

        public int RawMax
        {
            get => _rawMax;
            set
            {
                if (value == _rawMax)
                {
                    return;
                }

                _rawMax = value;
                RaisePropertyChanged();
            }
        }

        public bool EndianSwap
        {
            get => _endianSwap;
            set
            {
                if (value == _endianSwap)
                {
                    return;
                }

                _endianSwap = value;
                RaisePropertyChanged();
            }
        }
    }
}
