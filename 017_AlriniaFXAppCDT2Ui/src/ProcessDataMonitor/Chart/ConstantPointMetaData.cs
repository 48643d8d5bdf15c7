/*
 * Builds the display text for a chart data point whose value is a constant or status word,
 * choosing a format from the runtime type of the underlying value. Driver commands become
 * fixed-width hex, octet strings become hyphen-joined pieces, bit strings become a checklist with
 * one line per value-list element, scaled values are resolved against the value list like an enum,
 * and any other type falls back to the value's own display text. All formats read NormValue, Data
 * and the value list supplied by the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Common.DataDefinition.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper;
using Alrinia.FX.App.Common.WPF.Ui.UserControls;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    /// <summary>
    /// This metadata class can be used for e.g. OutputStatusBits
    /// </summary>
    public class ConstantPointMetaData : DataPointMetadata
    {
        public ConstantPointMetaData(UiDataObject dataObject, AlternativeTextType alternativeTextType) : base(dataObject, alternativeTextType)
        {
        }

        protected override string GenerateFormattedValue()
        {
            var dataObject = DataObject.DataObject;
            // The switch matches on the concrete value type, so only one of the helper methods
            // below runs for a given data point.
            switch (dataObject.ValueAbstract)
            {
                case DataObjectValueDrvCmd _:
                    // NormValue is converted to an unsigned 32-bit number and printed as eight
                    // upper-case hex digits, for example 255 gives 0x000000FF; a non-numeric
                    // NormValue makes the conversion throw.
                    return $"0x{ Convert.ToUInt32(NormValue) :X8}";
                case DataObjectValueBitstring _:
                    return GetBitStringFormattedValue();
                case DataObjectValueOctet _:
                    return GetOctetStringFormattedValue();
                case DataObjectValueScaled _:
                    return GetEnumFormattedValue();
                default:
                    return dataObject.ValueAbstract.DisplayValue;
            }

        }

        private string GetOctetStringFormattedValue()
        {
            // The pieces produced by SplitInParts(2) are joined with hyphens.
            var splitInParts = Data.SplitInParts(2);
            return string.Join("-", splitInParts);
        }

        private string GetBitStringFormattedValue()
        {
            StringBuilder builder = new StringBuilder();

            bool[] bitArray;
            // This check repeats the switch case, so the throw in the else branch is reached only
            // when the method is called for a value that is not a bit string.
            if ((DataObject.DataObject).ValueAbstract is DataObjectValueBitstring dataObjectValueBitstring)
            {
                builder.AppendLine(DataObject.DataObject.ValueAbstract.GetDisplayValue(Data));
                builder.AppendLine();
                // The value is expanded to 32 flags, and element i of the value list is paired
                // with flag i in the loop below.
                bitArray = Convert.ToUInt32(Data).ToBooleanArray(32);
            }
            else
            { 
                throw new InvalidOperationException("Invalid BitString Length");
            }

            // A null value list counts as zero elements, so only the header lines are returned.
            for (int i = 0; i < (ValueListElements?.Count ?? 0); i++)
            {
                var checkbox = bitArray[i] ? "[X]" : "[  ]";

                var it = ValueListElements[i];
                var dataPointReference = string.Empty;

                // Items backed by a data object get the process-data prefix before their value, so
                // they read differently from plain constants.
                if (it.ValueListItem is ValueListItemDataObject)
                {
                    dataPointReference = ObjectPrefixes.ProcDataPrefixWithUnderscore;
                }

                // Each line has the form "[X] name (value)", with the name localized through the
                // alternative text type.
                builder.AppendLine($"{checkbox} {LocalizationService.Instance.GetDataObjectText(it.ValueListItem.ID, TextType.Name, AlternativeTextType)} ({dataPointReference}{it.ValueListItem.Value})");
            }

            return builder.ToString();
        }

        private string GetEnumFormattedValue()
        {
            // The value-list element whose ID equals NormValue is the one shown; a null list also
            // falls through to the not-found text.
            var textToDisplay = ValueListElements?.FirstOrDefault(s => s.ValueListItem.ID == NormValue);
            if (textToDisplay == null)
            {
                return SoftwareTexts.T_ConstantPointMetaData_ElementNormValueNotFound.Replace("$NormValue$", NormValue);
            }
            
            return $"{LocalizationService.Instance.GetDataObjectText(textToDisplay.ValueListItem.ID, TextType.Name, AlternativeTextType)} [{textToDisplay.ValueListItem.Value}]";
        }

        /// <summary>
        /// This may be null; every use above guards against that.
        /// </summary>
        public List<SelectableValueListItem> ValueListElements => DataObject.ValueListElements;
    }
}
