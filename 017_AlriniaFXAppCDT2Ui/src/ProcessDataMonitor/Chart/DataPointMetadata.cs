/*
 * Abstract per-point metadata attached to SciChart data series. It exposes a recorded DataPoint
 * and its owning UiDataObject as display properties such as value strings, unit, status text and
 * timestamp. Subclasses override GenerateFormattedValue, and FormattedValue calls it lazily and
 * caches the result. DataPoint must be set before the value and status properties are read.
 * Dispose clears DataObject, after which the properties that read through it would throw.
 */
using System;
using System.ComponentModel;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using GalaSoft.MvvmLight;
using SciChart.Charting.Model.DataSeries;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    /// <summary>
    /// Serves as metadata to the datapoints of the sci chart. We use the sci chart datapoint metadata to extend the data with our own properties.
    /// </summary>
    public abstract class DataPointMetadata : ViewModelBase, IPointMetadata
    {
        public UiDataObject DataObject { get; private set; }
        public DataPoint DataPoint { get; set; }
        public PlotType PlotType => DataObject.PlotType;
        /// <summary>
        /// NormValue is the UI value string, and Data below is the raw value string.
        /// </summary>
        public string NormValue => DataPoint.UiValueString;
        public string Data => DataPoint.ValueString;
        public bool? Status => DataPoint.Status;
        public bool IsValidValue => DataPoint.IsValidValue;
        public AlternativeTextType AlternativeTextType { get; }
        public DateTime XValue => DataPoint.Timestamp;
        public double YValue { get; set; }
        public double AdjustedValue { get; set; }
        public string Unit => DataObject.Unit;
        public bool HasUnit => !string.IsNullOrEmpty(DataObject.Unit);
        public string Name => DataObject.DataObject.DisplayName;
        /// <summary>
        /// A null status gives an empty string, false gives "Bad" and true gives "Good".
        /// </summary>
        public string StatusAsString
        {
            get
            {
                if (!Status.HasValue)
                {
                    return String.Empty;
                }

                if (!Status.Value)
                {
                    return StatusBad;
                }

                return StatusGood;
            }
        }

        public string DetailedStatusAsString
        {
            get
            {
                if (!DataPoint.DetailedStatus.HasValue)
                {
                    return String.Empty;
                }

                // A defined code shows its enum name, such as "Name (0x05)". An undefined code
                // shows "NOT DEFINED IN STATUS ENUM" with the code in two hex digits.
                return $"{(Enum.IsDefined(typeof(ReadStatus), (int)DataPoint.DetailedStatus.Value) ? ((ReadStatus)DataPoint.DetailedStatus.Value).ToString() : "NOT DEFINED IN STATUS ENUM")}" +
                       $" (0x{DataPoint.DetailedStatus.Value:X2})";
            }
        }

        public const string StatusGood = "Good";
        public const string StatusBad = "Bad";
        private string _formattedValue;
        /// <summary>
        /// Read and flipped by CustomDataPointSelectionModifier through IPointMetadata.
        /// </summary>
        public bool IsSelected { get; set; }

        public string FormattedValue
        {
            get
            {
                // Only a non-empty result is cached, so an empty one is generated again on every
                // read.
                if (String.IsNullOrEmpty(_formattedValue))
                {
                    _formattedValue = GenerateFormattedValue();
                }

                return _formattedValue;
            }
        }

        /// <summary>
        /// By default the UI value string is returned unchanged.
        /// </summary>
        protected virtual string GenerateFormattedValue()
        {
            return DataPoint.UiValueString;
        }

        protected DataPointMetadata(UiDataObject dataObject, AlternativeTextType alternativeTextType)
        {
            DataObject = dataObject;
            AlternativeTextType = alternativeTextType;
        }

        /// <summary>
        /// Only drops the data object reference; PlotType, Unit, Name and the subclass formatting
        /// all read through it.
        /// </summary>
        public void Dispose()
        {
            DataObject = null;
        }
    }
}
