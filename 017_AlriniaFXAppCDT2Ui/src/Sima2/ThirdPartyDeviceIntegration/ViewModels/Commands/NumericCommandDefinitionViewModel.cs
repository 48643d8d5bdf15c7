/*
 * Models one numeric command definition on top of NumericDefinitionViewModel, adding only a
 * command type whose label is exposed as Function. Any reported property other than Changed marks
 * the instance Changed, so edits to inherited fields count as well. The same label switch fills
 * the static CmdNumericDefinitionTypes list that supplies the selectable types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Alrinia.Automation.Sima2.Fieldbus;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Base;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.Commands
{
    public class NumericCommandDefinitionViewModel : NumericDefinitionViewModel
    {
        public NumericCommandDefinitionViewModel(FieldDeviceProxyViewModel proxyViewModel)
            : base(proxyViewModel)
        {
            PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Excluding "Changed" stops the assignment below from marking itself again when it
            // reports its own change.
            if (e.PropertyName != "Changed")
            {
                Changed = true;
            }
        }

        /// <summary>
        /// Builds one item per enum value, paired with its label. An unlabelled value would throw
        /// while the static field is initialised.
        /// </summary>
        private static List<ValueDisplayItem<CmdNumericDefinitionType>> GetCmdNumericDefinitionTypes()
        {
            var list = EnumHelper.GetValues<CmdNumericDefinitionType>();

            var res = new List<ValueDisplayItem<CmdNumericDefinitionType>>();

            foreach (var cmdNumericDefinitionType in list)
            {
                var description = GetCmdNumericDefinitionDescription(cmdNumericDefinitionType);

                res.Add(new ValueDisplayItem<CmdNumericDefinitionType>(cmdNumericDefinitionType, description));
            }

            return res;
        }

        private static string GetCmdNumericDefinitionDescription(CmdNumericDefinitionType cmdNumericDefinitionType)
        {
            switch (cmdNumericDefinitionType)
            {
                case CmdNumericDefinitionType.CmdNumericDefinitionUndefined:
                    return "Undefined";
                case CmdNumericDefinitionType.Setpoint:
                    return "Setpoint";
                default:
                    // Raised for any value without a label case, carrying the offending value.
                    throw new ArgumentOutOfRangeException(nameof(cmdNumericDefinitionType), cmdNumericDefinitionType, null);
            }
        }

        public CmdNumericDefinitionType CmdNumericDefinitionType
        {
            get => _cmdNumericDefinitionType;
            set
            {
                if (value == _cmdNumericDefinitionType)
                {
                    return;
                }

                _cmdNumericDefinitionType = value;

                RaisePropertyChanged(nameof(CmdNumericDefinitionType));
                // Function depends on the command type, so its change is reported together with
                // it.
                RaisePropertyChanged(nameof(Function));
            }
        }

        public override string Function => GetCmdNumericDefinitionDescription(CmdNumericDefinitionType);
        
        private CmdNumericDefinitionType _cmdNumericDefinitionType;

        /// <summary>
        /// Computed once per type and shared by all instances.
        /// </summary>
        public static List<ValueDisplayItem<CmdNumericDefinitionType>> CmdNumericDefinitionTypes = GetCmdNumericDefinitionTypes();
    }
}
