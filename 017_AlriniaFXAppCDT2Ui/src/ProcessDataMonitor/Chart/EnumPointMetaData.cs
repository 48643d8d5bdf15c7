/*
 * Formats an enum-like chart data point by finding the value-list element whose ID equals
 * NormValue. The result is the element's name, looked up in the software text resources by that
 * ID, followed by its value in brackets. If no element matches, the result is a not-found message
 * with NormValue inserted.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    public class EnumPointMetaData : DataPointMetadata
    {
        public EnumPointMetaData(UiDataObject dataObject, AlternativeTextType alternativeTextType) : base(dataObject, alternativeTextType)
        {
        }

        protected override string GenerateFormattedValue()
        {
            return GetEnumFormattedValue();
        }

        private string GetEnumFormattedValue()
        {
            var textToDisplay = ValueListElements?.FirstOrDefault(s => s.ValueListItem.ID == NormValue);
            if (textToDisplay == null)
            {
                // A null value list and an ID with no match both lead here.
                return SoftwareTexts.T_EnumPointMetaData_ElementWasntFound.Replace("$NORM_VALUE$", NormValue);
            }

            // Unlike ConstantPointMetaData, the name comes from the resource manager keyed by the
            // item ID, not from the localization service. A missing key yields null, which the
            // interpolation turns into an empty name.
            return $"{SoftwareTexts.ResourceManager.GetString(textToDisplay.ValueListItem.ID)} [{textToDisplay.ValueListItem.Value}]";
        }

        public List<SelectableValueListItem> ValueListElements => DataObject.ValueListElements;
    }
}
