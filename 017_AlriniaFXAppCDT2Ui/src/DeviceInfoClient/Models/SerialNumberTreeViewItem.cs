/*
 * Tree node for a serial number, carrying a geolocation flag plus product and plant keys. Each
 * setter returns early on an equal value and otherwise stores the value and raises a change
 * notice.
 */
using System;

using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Models
{
    public class SerialNumberTreeViewItem : SubTitleTreeViewItem
    {
        #region Fields

        private Boolean _geoLocationAvailable;
        private SerialNumberProductKey _productKey;
        private SerialNumberPlantKey _plantKey;

        #endregion


        #region Properties

        public Boolean GeoLocationAvailable
        {
            get => _geoLocationAvailable;
            set
            {
                if (value == _geoLocationAvailable) return;
                _geoLocationAvailable = value;
                OnPropertyChanged(nameof(GeoLocationAvailable));
            }
        }

        public SerialNumberProductKey ProductKey
        {
            get => _productKey;
            set
            {
                // The keys are compared with ==, so whether an equal but distinct key object skips
                // the notice depends on how the key types define ==.
                if (value == _productKey) return;
                _productKey = value;
                OnPropertyChanged(nameof(ProductKey));
            }
        }

        public SerialNumberPlantKey PlantKey
        {
            get => _plantKey;
            set
            {
                if (value == _plantKey) return;
                _plantKey = value;
                OnPropertyChanged(nameof(PlantKey));
            }
        }

        #endregion
    }
}
