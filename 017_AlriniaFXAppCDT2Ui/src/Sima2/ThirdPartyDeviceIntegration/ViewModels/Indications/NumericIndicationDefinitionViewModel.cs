/*
 * Models one numeric indication, such as a position value, on top of NumericDefinitionViewModel,
 * adding an indication type whose label becomes Function. Any reported property other than Changed
 * marks the instance Changed. The static IndNumericDefinitionTypes list is built from the same
 * label switch and supplies the selectable types. FieldbusIndicationsViewModel watches
 * IndNumericDefinitionType by its name as a string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Alrinia.Automation.Sima2.Fieldbus;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Base;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Indications
{
    public class NumericIndicationDefinitionViewModel : NumericDefinitionViewModel
    {
        public NumericIndicationDefinitionViewModel(FieldDeviceProxyViewModel proxyViewModel)
            : base(proxyViewModel)
        {
            PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Leaving out "Changed" stops the flag assignment from marking itself through its own
            // notification.
            if (e.PropertyName != "Changed")
            {
                Changed = true;
            }
        }

        /// <summary>
        /// Builds one labelled item per enum value. An enum value lacking a case throws while this
        /// static list is initialised.
        /// </summary>
        private static List<ValueDisplayItem<IndNumericDefinitionType>> GetIndNumericDefinitionTypes()
        {
            var list = EnumHelper.GetValues<IndNumericDefinitionType>();

            var res = new List<ValueDisplayItem<IndNumericDefinitionType>>();

            foreach (var indNumericDefinitionType in list)
            {
                var description = GetIndNumericDefinitionDescription(indNumericDefinitionType);

                res.Add(new ValueDisplayItem<IndNumericDefinitionType>(indNumericDefinitionType, description));
            }

            return res;
        }
        
        private static string GetIndNumericDefinitionDescription(IndNumericDefinitionType indNumericDefinitionType)
        {
            switch (indNumericDefinitionType)
            {
                case IndNumericDefinitionType.IndNumericDefinitionUndefined:
                    return "Undefined";
                case IndNumericDefinitionType.Position:
                    return "Position";
                default:
                    // Reached for any value without a label case, carrying that value.
                    throw new ArgumentOutOfRangeException(nameof(indNumericDefinitionType), indNumericDefinitionType, null);
            }
        }

        public IndNumericDefinitionType IndNumericDefinitionType
        {
            get => _indNumericDefinitionType;
            set
            {
                if (value == _indNumericDefinitionType)
                {
                    return;
                }

                _indNumericDefinitionType = value;

                RaisePropertyChanged(nameof(IndNumericDefinitionType));
                // Function is derived from this type, so it is reported as changed along with it.
                RaisePropertyChanged(nameof(Function));
            }
        }

        public override string Function => GetIndNumericDefinitionDescription(IndNumericDefinitionType);
        
        private IndNumericDefinitionType _indNumericDefinitionType;

        /// <summary>
        /// Built once for the type and shared by all instances.
        /// </summary>
        public static List<ValueDisplayItem<IndNumericDefinitionType>> IndNumericDefinitionTypes = GetIndNumericDefinitionTypes();
    }
}
