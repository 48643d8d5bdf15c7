/*
 * Builds the display text for one chart data point from its data series' value object.
 * GenerateFormattedValue picks a format by the value's runtime type: hex for drive commands,
 * joined parts for octet strings, a checklist for bit strings, a value-list lookup for scaled
 * values, and the object's own display value otherwise. The bit-string and scaled paths both read
 * ValueListElements, which copies the value list's selectable items on first use and reuses that
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Common.DataDefinition.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording;
using Alrinia.FX.App.Common.WPF.Ui.UserControls;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
	public class ConstantPointMetaData : DataPointMetadata
	{
		public ConstantPointMetaData(DataSeriesMetaData dataSeries, AlternativeTextType alternativeTextType)
			: base(dataSeries, alternativeTextType)
		{
		}

		public ushort YValue { get; set; }

		protected override string GenerateFormattedValue()
		{
			switch (DataSeriesMetaData.DataObject.ValueAbstract)
			{
				case DataObjectValueDrvCmd _:
					// NormValue is parsed as an unsigned 32-bit integer and printed as eight
					// upper-case hex digits, so "255" becomes 0x000000FF; text that does not parse
					// makes Convert throw.
					return $"0x{Convert.ToUInt32(NormValue):X8}";

				case DataObjectValueBitstring _:
					return GetBitStringFormattedValue(); ;

				case DataObjectValueOctet _:
					return GetOctetStringFormattedValue(); ;

				case DataObjectValueScaled _:
					return GetEnumFormattedValue();
				default:
					return DataSeriesMetaData.DataObject.ValueAbstract.DisplayValue;
			}
		}
		private string GetOctetStringFormattedValue()
		{
			// The parts produced by SplitInParts(2) are joined with hyphens.
			var octets = Data.SplitInParts(2);

			return string.Join("-", octets);
		}

		private string GetBitStringFormattedValue()
		{
			var sb = new StringBuilder();
			var set = new bool[32];

			if (DataSeriesMetaData.DataObject.ValueAbstract is DataObjectValueBitstring dataObjectBitstring)
			{
					sb.AppendLine(DataSeriesMetaData.DataObject.ValueAbstract.GetDisplayValue(Data));
					sb.AppendLine();
					// Data is parsed as an unsigned 32-bit integer and expanded into 32 flags;
					// flag i decides whether the i-th value-list entry is checked.
					set = Convert.ToUInt32(Data).ToBooleanArray(32);
				
			}
			else
			{
				throw new InvalidOperationException("Invalid BitString Length");
			}

			// Writes one line per value-list entry, in list order; without a value list only the
			// display value and a blank line are returned.
			for (int i = 0; i < (ValueListElements?.Count ?? 0); i++)
			{
				string boolString = set[i] ? "[X]" : "[  ]";
				var valueListItem = ValueListElements[i];
				var prefix = string.Empty;
				// Entries that refer to another data object get the process-data prefix in front
				// of their value.
				if (valueListItem.ValueListItem is ValueListItemDataObject)
				{
					prefix = ObjectPrefixes.ProcDataPrefixWithUnderscore;
				}

				sb.AppendLine($"{boolString} {LocalizationService.Instance.GetDataObjectText(valueListItem.ValueListItem.ID, TextType.Names, this.AlternativeTextType)} ({prefix}{valueListItem.ValueListItem.Value})");
			}

			return sb.ToString();
		}

		private string GetEnumFormattedValue()
		{
			// NormValue is matched against entry IDs and the first match wins; a null value list
			// gives no match.
			var entry = ValueListElements?.FirstOrDefault(s => s.ValueListItem.ID == NormValue);

			if (entry is null)
			{
				// The $NormValue$ placeholder in the localized not-found text is replaced with the
				// value that had no entry.
				return SoftwareTexts.T_ConstantPointMetaData_ElementNormValueNotFound.Replace("$NormValue$", NormValue);
			}

			return $"{LocalizationService.Instance.GetDataObjectText(entry.ValueListItem.ID, TextType.Names, this.AlternativeTextType)} [{entry.ValueListItem.Value}]";
		}

		private List<SelectableValueListItem> _valueListElements;

		public List<SelectableValueListItem> ValueListElements
		{
			get
			{
				if (this._valueListElements != null)
				{
					return this._valueListElements;
				}

				// The cache is filled only for a value-list object with at least one item;
				// otherwise null is returned and this check runs again on every access.
				if (DataSeriesMetaData.DataObject.ValueAbstract is DataObjectValueList dataObjectValueText && dataObjectValueText.SelectableValueList.SelectableItems.Any())
				{
					// ToList copies the items, so the cache keeps the items present at first
					// access.
					var sortedValueListElements = dataObjectValueText.SelectableValueList.SelectableItems.ToList();

					this._valueListElements = sortedValueListElements;
				}

				return _valueListElements;
			}
		}
	}
}
