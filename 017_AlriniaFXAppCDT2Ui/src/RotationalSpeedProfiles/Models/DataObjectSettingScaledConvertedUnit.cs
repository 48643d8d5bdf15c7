using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;
using JetBrains.Annotations;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models
{
	/// <summary>
	/// Wrapper around a DataObjectSettingScaled providing the possibility of providing a converted value, using the scale factor
	/// and be applied on top of the original DataObjectSettings UiValue.
	/// The Value and UnitString properties of the DataObjects are not used and subsequently not available.
	/// To retrieve or set the value, use OriginalValue and convertedUnitType.
	/// </summary>
	public class DataObjectSettingScaledConvertedUnit : Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings.DataObjectSettingScaled
	{
		/// <summary>
		/// Converts a raw original value into the displayed unit. May be null, in which case
		/// ResetValue and ResetMinMaxValues do nothing.
		/// </summary>
		private readonly Func<decimal?, decimal?> _originalToConvertedFunction;
		/// <summary>
		/// Inverse of the forward function. OriginalValue, OriginalMinValue, OriginalMaxValue and
		/// SaveValue all call it directly, so it must not be null.
		/// </summary>
		private readonly Func<decimal?, decimal?> _convertedToOriginalFunction;
		/// <summary>
		/// Reads and writes the UI value in the original unit. The displayed ValueSettingScaled
		/// holds the converted number, and each access converts through the two functions.
		/// </summary>
		public decimal? OriginalValue
		{
			get { return _convertedToOriginalFunction(ValueSettingScaled.UiValue); }
			set { ValueSettingScaled.UiValue = _originalToConvertedFunction(value); }
		}

		/// <summary>
		/// The min and max are converted back from the displayed bounds. They are not read from
		/// ValueOriginalScaled directly.
		/// </summary>
		public decimal? OriginalMinValue => _convertedToOriginalFunction(ValueSettingScaled.UiValueMin);

		public decimal? OriginalMaxValue => _convertedToOriginalFunction(ValueSettingScaled.UiValueMax);

		public string OriginalUnitStr => ValueSettingScaled.UnitString;

		public UnitTypeBase ConvertedUnitType { get; }

		/// <summary>
		/// Set once by the constructor from newIncrement. The factory passes its newScaleFactor
		/// argument into this property.
		/// </summary>
		public decimal Increment { get; set; }

		/// <summary>
		/// Wraps a DataObjectSetting to be able to convert the original value into a different use by using
		/// the convert a original to converted using the provided function.
		/// As well as a help function that can convert in reverse.
		/// This method also has the valueMin and valueMax being converted.
		/// </summary>
		/// <param name="dataObject"> The DataObject to wrap as unit converted. This is the DataObject used for unit conversion </param>
		/// <param name="convertedUnitType"> Use this to have onto what unit type to convert to </param>
		/// <param name="originalToConvertedFunction"> Use this to have a function to apply while converting from Original to converted. </param>
		/// <param name="convertedToOriginalFunction">Use this to have a function to apply  while converting from converted to original. </param>
		/// <param name="newIncrement">overwrite the existing increment from the data object</param>
		/// <param name="alternativeName"> Set a different name for the UI to use </param>
		public DataObjectSettingScaledConvertedUnit([NotNull] DataObjectRenlanix dataObject,
			UnitTypeBase convertedUnitType,
			Func<decimal?, decimal?> originalToConvertedFunction,
			Func<decimal?, decimal?> convertedToOriginalFunction, decimal newIncrement,
			string alternativeName = "") : base(dataObject, alternativeName)
		{
			_originalToConvertedFunction = originalToConvertedFunction;
			_convertedToOriginalFunction = convertedToOriginalFunction;
			ConvertedUnitType = convertedUnitType;
			Increment = newIncrement;
			// Bounds are converted before the value so the displayed setting already has converted
			// limits when its value is assigned.
			ResetMinMaxValues();
			ResetValue();
		}
		
		/// <summary>
		/// Reset the value in the ui based on applying the original value to the converted unit
		/// </summary>
		/// <returns>true if the value has been applied, false otherwise</returns>
		public sealed override bool ResetValue()
		{
			if (_originalToConvertedFunction == null)
			{
				return false;
			}
			// A null original value is treated as 0 before conversion. The display therefore shows
			// the converted zero rather than an empty field.
			var convertedValue = _originalToConvertedFunction(ValueOriginalScaled.UiValue ?? 0);
			ValueSettingScaled.UiValue = convertedValue;
			return true;
		}
		
		/// <summary>
		/// Reset the min max values of the converted in the ui based on applying the original min max to the converted unit.
		/// The decimal places is not applied.
		/// </summary>
		public override void ResetMinMaxValues()
		{
			if (_originalToConvertedFunction == null)
			{
				return;
			}
			// A missing original bound becomes 0 before conversion, so the converted range still
			// has both ends set.
			ValueSettingScaled.ValueMin = _originalToConvertedFunction(ValueOriginalScaled.ValueMin ?? 0);
			ValueSettingScaled.ValueMax = _originalToConvertedFunction(ValueOriginalScaled.ValueMax ?? 0);
		}
		
		/// <summary>
		/// Save the value in the underlying storage from the ui from converted to original.
		/// </summary>
		/// <returns>true if the value has been changed, false otherwise</returns>
		public override bool SaveValue()
		{
			// The value is compared in the original unit after converting back. Nothing is written
			// when the round trip yields the stored value.
			if (ValueOriginalScaled.UiValue == OriginalValue)
			{
				return false;
			}
			try
			{
				// An InvalidOperationException raised by the assignment is reported as "not saved"
				// instead of propagating.
				ValueOriginalScaled.UiValue = OriginalValue;
			}
			catch (InvalidOperationException)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Convert to string is for debugging purposes only.
		/// It shows the converted value.
		/// </summary>
		/// <returns>Object, alternative, converted value</returns>
		public override string ToString()
		{
			// The converted value is computed from the stored original, not the displayed one, so
			// unsaved UI edits are not shown here.
			return $"{ObjectId} {AlternativeName} = {_originalToConvertedFunction(ValueOriginalScaled.UiValue ?? 0)}";
		}
		
		/// <summary>
		/// Creates a DataObjectSettingScaledConvertedUnit from the provided objectId.
		/// This class is used to convert the unit of the original value to the converted value.
		/// </summary>
		public static DataObjectSettingScaledConvertedUnit Create(
			DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix,
			string objectId,
			UnitTypeBase convertedUnit,
			Func<decimal?, decimal?> originalToConvertedFunction,
			Func<decimal?, decimal?> convertedToOriginalFunction, decimal newScaleFactor)
		{
			// The empty string leaves the base class to choose its default display name.
			return new DataObjectSettingScaledConvertedUnit(
				dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(objectId),
				convertedUnit, originalToConvertedFunction,
				convertedToOriginalFunction, newScaleFactor, "");
		}
	}
}
