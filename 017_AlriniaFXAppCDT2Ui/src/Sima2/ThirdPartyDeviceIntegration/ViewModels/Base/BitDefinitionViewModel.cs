/*
 * Adds an Inverted flag to the common fieldbus definition; like the other setters, it raises a
 * change notification only when the value actually differs.
 */
using System.ComponentModel;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Base
{
    public abstract class BitDefinitionViewModel : FieldbusDefinitionBase
    {
        private bool _inverted;

        protected BitDefinitionViewModel(FieldDeviceProxyViewModel proxyViewModel) : base(proxyViewModel)
        {
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Changed))
            {
                Changed = true;
            }
        }

        public bool Inverted
        {
            get => _inverted;
            set
            {
                if (value == _inverted)
                {
                    return;
                }

                _inverted = value;
                RaisePropertyChanged();
            }
        }
    }
}
