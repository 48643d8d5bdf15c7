/*
 * Read-side communication entry. Its static ReadFunctionCodes list holds display items for the
 * codes that IsReadOrWriteFunctionCode accepts with write=false, that is, the four read codes plus
 * UndefinedFc, in the order EnumHelper.GetValues yields them.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Automation.Sima2.Fieldbus;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus;
using FunctionCode = Alrinia.Automation.Sima2.Fieldbus.FunctionCode;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels
{
    public class FieldDeviceReadCommEntryViewModel : FieldDeviceCommEntryViewModel
    {
        public FieldDeviceReadCommEntryViewModel(FieldDeviceProxyViewModel proxyViewModel) : base(proxyViewModel)
        {
        }

        /// <summary>
        /// Built once when the type initializes and shared by all instances.
        /// </summary>
        public static List<ValueDisplayItem<FunctionCode>> ReadFunctionCodes =
            GetFunctionCodeValueDescriptionItems(EnumHelper.GetValues<FunctionCode>().Where(x => IsReadOrWriteFunctionCode(x, false)).ToList());
    }
}
