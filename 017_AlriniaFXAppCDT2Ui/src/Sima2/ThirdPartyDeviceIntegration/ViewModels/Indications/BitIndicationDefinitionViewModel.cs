/*
 * Models one single-bit indication read from the fieldbus data. It adds an indication type to the
 * inherited bit definition, such as fault, running direction, end position, operation mode or ESD
 * state. Any reported property other than Changed marks the instance Changed. The type's label is
 * exposed as Function and comes from the same switch that builds the static IndBitDefinitionTypes
 * list offered for selection. FieldbusIndicationsViewModel watches this class by property name, so
 * renaming IndBitDefinitionType also means changing that string there.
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
    public class BitIndicationDefinitionViewModel : BitDefinitionViewModel
    {
        public BitIndicationDefinitionViewModel(FieldDeviceProxyViewModel proxyViewModel)
            : base(proxyViewModel)
        {
            PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The "Changed" guard keeps the flag assignment from re-entering this branch through
            // its own notification.
            if (e.PropertyName != "Changed")
            {
                Changed = true;
            }
        }

        /// <summary>
        /// Builds one item per enum value, in EnumHelper's order, labelled by
        /// GetIndBitDefinitionDescription. A missing case throws during static initialisation.
        /// </summary>
        private static List<ValueDisplayItem<IndBitDefinitionType>> GetIndBitDefinitionTypes()
        {
            var list = EnumHelper.GetValues<IndBitDefinitionType>();

            var res = new List<ValueDisplayItem<IndBitDefinitionType>>();

            foreach (var indBitDefinitionType in list)
            {
                var description = GetIndBitDefinitionDescription(indBitDefinitionType);

                res.Add(new ValueDisplayItem<IndBitDefinitionType>(indBitDefinitionType, description));
            }

            return res;
        }

        private static string GetIndBitDefinitionDescription(IndBitDefinitionType indBitDefinitionType)
        {
            switch (indBitDefinitionType)
            {
                case IndBitDefinitionType.IndBitDefinitionUndefined:
                    return "Undefined";
                case IndBitDefinitionType.IndFault:
                    return "Fault";
                case IndBitDefinitionType.IndRunningClose:
                    return "Running Close";
                case IndBitDefinitionType.IndRunningOpen:
                    return "Running Open";
                case IndBitDefinitionType.IndEndposOpen:
                    return "Endposition Open";
                case IndBitDefinitionType.IndEndposClose:
                    return "Endposition Close";
                case IndBitDefinitionType.IndOpModeLocal:
                    return "Operation Mode Local";
                case IndBitDefinitionType.IndPhaseFault:
                    return "Phase Fault";
                case IndBitDefinitionType.IndThermalFault:
                    return "Thermal Fault";
                case IndBitDefinitionType.IndEsdActive:
                    return "ESD Active";
                case IndBitDefinitionType.IndOpModeRemote:
                    return "Operation Mode Remote";
                default:
                    // Any value without a label ends here, for example one cast from an unlisted
                    // number.
                    throw new ArgumentOutOfRangeException(nameof(indBitDefinitionType), indBitDefinitionType, null);
            }
        }

        public IndBitDefinitionType IndBitDefinitionType
        {
            get => _indBitDefinitionType;
            set
            {
                if (value == _indBitDefinitionType)
                {
                    return;
                }

                _indBitDefinitionType = value;

                RaisePropertyChanged(nameof(IndBitDefinitionType));
                // Function is computed from the type, so its binding is refreshed in the same
                // step.
                RaisePropertyChanged(nameof(Function));
            }
        }

        public override string Function => GetIndBitDefinitionDescription(IndBitDefinitionType);


        private IndBitDefinitionType _indBitDefinitionType;

        /// <summary>
        /// Shared across all instances and built once when the type is first used.
        /// </summary>
        public static List<ValueDisplayItem<IndBitDefinitionType>> IndBitDefinitionTypes = GetIndBitDefinitionTypes();
    }
}
