/*
 * Exposes one long-term recording sample, together with its series description, as SciChart point
 * metadata. Setting DataPoint copies its raw data into Data, and most read-only properties read
 * DataPoint or DataSeriesMetaData directly, so both must be set before those properties are read.
 * NormValue and FormattedValue are computed on first read and then cached; subclasses supply the
 * formatted text.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;
using GalaSoft.MvvmLight;
using SciChart.Charting.Model.DataSeries;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    public abstract class DataPointMetadata : ViewModelBase, IPointMetadata
    {
        /// <summary>
        /// Text returned by StatusAsString when Status is true or false.
        /// </summary>
        public const string StatusGood = "Good";
        public const string StatusBad = "Bad";

        private string _formattedValue;
        private LtrDataPoint _dataPoint;
        private string _normValue;

        protected AlternativeTextType AlternativeTextType { get; }

        protected DataPointMetadata(DataSeriesMetaData dataSeriesMetaData, AlternativeTextType alternativeTextType)
        {
            AlternativeTextType = alternativeTextType;

            DataSeriesMetaData = dataSeriesMetaData;
        }

        public LtrDataPoint DataPoint
        {
            get => _dataPoint;
            set
            {
                _dataPoint = value;

                // A null point gives an empty Data string rather than null.
                Data = _dataPoint?.Data ?? string.Empty;
            }
        }

        public bool IsSelected { get; set; }

        public DataSeriesMetaData DataSeriesMetaData { get; set; }
        /// <summary>
        /// Reads through to the series description, so it throws if DataSeriesMetaData is null.
        /// </summary>
        public PlotType PlotType => DataSeriesMetaData.PlotType;

        public string NormValue
        {
            get
            {
                // Computed once by writing the raw data into a fresh clone of the series data
                // object, so the shared data object keeps its value; the cast assumes an Renlanix
                // data object.
                if (_normValue == null)
                {
                    var dataObjectClone = DataSeriesMetaData.DataObject.CloneWithInitialProperties();

                    dataObjectClone.ValueAbstract.SetValueBase(DataPoint.Data, OriginOfValue.ValueModel);

                    _normValue = dataObjectClone.ValueAbstract.DisplayValue;
                }
                return _normValue;
            }
            // Setting null clears the cache, so the next read recomputes the value from
            // DataPoint.Data.
            set
            {
                _normValue = value;
            }
        }

        public string Data { get; set; }
        public bool Status => DataPoint.Status;
        public DateTime XValue => DataPoint.Timestamp;
        public string Unit => DataSeriesMetaData.Unit;
        public string Name => DataSeriesMetaData.Name;

        public string StatusAsString => Status ? StatusGood : StatusBad;

        /// <summary>
        /// Hex with at least two digits: a detailed status of 10 gives "0x0A", while 300 gives
        /// "0x12C".
        /// </summary>
        public string DetailedStatusAsString => DataPoint.DetailedStatus.HasValue
            ? $"0x{DataPoint.DetailedStatus.Value:X2}"
            : string.Empty;

        public string FormattedValue
        {
            get
            {
                // The cache is tested with IsNullOrEmpty, so an empty result is generated again on
                // every read.
                if (string.IsNullOrEmpty(_formattedValue))
                {
                    _formattedValue = GenerateFormattedValue();
                }
                return _formattedValue;
            }
        }


        /// <summary>
        /// Called by FormattedValue only while no non-empty value is cached.
        /// </summary>
        protected abstract string GenerateFormattedValue();
    }
}
