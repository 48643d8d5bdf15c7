/*
 * Builds the display text for an enumerated chart point by finding the value-list entry whose ID
 * equals NormValue. The value list is copied from the series' value-list object on first access
 * and cached.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
	public class EnumPointMetaData : DataPointMetadata
	{
		public EnumPointMetaData(DataSeriesMetaData dataSeries, AlternativeTextType alternativeTextType)
			: base(dataSeries, alternativeTextType)
		{
		}

		public ushort YValue { get; set; }

		protected override string GenerateFormattedValue()
		{
			return GetEnumFormattedValue();
		}

		private string GetEnumFormattedValue()
		{
			// The first entry with a matching ID wins; a null value list gives no match.
			var entry = ValueListElements?.FirstOrDefault(s => s.ValueListItem.ID == NormValue);

			if (entry is null)
			{
				// The $NORM_VALUE$ placeholder is replaced with the value that had no entry.
				return SoftwareTexts.T_EnumPointMetaData_ElementWasntFound.Replace("$NORM_VALUE$", NormValue);
			}

			// The name is read from the SoftwareTexts resources with the entry ID as key, and the
			// entry's value follows in brackets.
			return $"{SoftwareTexts.ResourceManager.GetString(entry.ValueListItem.ID)} [{entry.ValueListItem.Value}]";
		}

		private List<SelectableValueListItem> _valueListElements;
		public List<SelectableValueListItem> ValueListElements
		{
			get
			{
				if (_valueListElements != null)
				{
					return _valueListElements;
				}

				// The cache is filled only for a value-list object with at least one item;
				// otherwise null is returned and this check runs again on every access.
				if (DataSeriesMetaData.DataObject.ValueAbstract is DataObjectValueList dataObjectValueText && dataObjectValueText.SelectableValueList.SelectableItems.Any())
				{
					var sortedValueListElements = dataObjectValueText.SelectableValueList.SelectableItems.ToList();

					_valueListElements = sortedValueListElements;
				}

				return _valueListElements;
			}
		}
	}
}
