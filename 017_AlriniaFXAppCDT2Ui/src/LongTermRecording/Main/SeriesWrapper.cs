/*
 * Base view model that ties a recorded data series to its chart series and derives the colors used
 * to draw it. Setting Color updates the marker, line, selected-marker and derivation colors and
 * then raises ColorChanged. Renaming the data series updates the chart series name. Dispose
 * empties the chart series and detaches from and disposes the data series.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;
using GalaSoft.MvvmLight;
using SciChart.Charting.Model.DataSeries;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    public abstract class SeriesWrapper : ViewModelBase
    {
        private Color _color;
        private Color _derivationColor;
        private Color _selectedMarkerColor;
        private Color _markerColor;
        private Color _lineColor;

        /// <summary>
        /// Subscribes to the data series' changes; Dispose removes this handler.
        /// </summary>
        protected SeriesWrapper(LtrDataSeries dataSeries)
        {
            DataSeries = dataSeries;

            DataSeries.PropertyChanged += DataSeriesOnPropertyChanged;
        }

        public event EventHandler ColorChanged;

        protected virtual void InvokeColorChanged()
        {
            ColorChanged?.Invoke(this, EventArgs.Empty);
        }


        public IDataSeries SciChartDataSeries { get; set; }


        /// <summary>
        /// Clears metadata and points before dropping the reference. Both parts are nulled, so a
        /// second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (SciChartDataSeries != null)
            {
                SciChartDataSeries.Metadata.Clear();
                SciChartDataSeries.Clear();
                SciChartDataSeries = null;
            }

            if (DataSeries != null)
            {
                DataSeries.PropertyChanged -= DataSeriesOnPropertyChanged;
                DataSeries.Dispose();
                DataSeries = null;
            }
        }

        /// <summary>
        /// Numerical plots show name, id, range and unit; other plot types show only name and id.
        /// Does nothing after Dispose or before a chart series is set.
        /// </summary>
        private void UpdateText()
        {
            if (DataSeries == null || SciChartDataSeries == null)
            {
                return;
            }

            SciChartDataSeries.SeriesName = DataSeries.PlotType == PlotType.Numerical ? DataSeries.NameIdRangeUnit : DataSeries.NameAndId;
        }

        public LtrDataSeries DataSeries { get; private set; }

        /// <summary>
        /// Only a change of Name refreshes the series name.
        /// </summary>
        private void DataSeriesOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == PropertyNameHelper.GetPropertyName(DataSeries, n => n.Name))
            {
                UpdateText();
            }
        }

        /// <summary>
        /// Setting the same color returns at once with no events. Otherwise marker and line take
        /// the color, the selected marker gets a lightened version, the derivation gets one
        /// lightened by 0.5, and ColorChanged fires last so handlers see every derived color.
        /// </summary>
        public Color Color
        {
            get => _color;
            set
            {
                if (value == _color)
                {
                    return;
                }

                _color = value;
                RaisePropertyChanged(nameof(Color));
                MarkerColor = Color;
                LineColor = Color;
                SelectedMarkerColor = ColorHelper.Lighten(Color);
                DerivationColor = ColorHelper.Lighten(Color, 0.5);
                InvokeColorChanged();
            }
        }

        public Color DerivationColor
        {
            get => _derivationColor;
            // Public setter, so it can be changed after Color sets it; Set raises a notification
            // only when the value differs.
            set => Set(nameof(DerivationColor), ref _derivationColor, value);
        }

        public Color SelectedMarkerColor
        {
            get => _selectedMarkerColor;
            // Private setter: only the Color setter changes it.
            private set
            {
                if (value == _selectedMarkerColor)
                {
                    return;
                }

                _selectedMarkerColor = value;
                RaisePropertyChanged(nameof(SelectedMarkerColor));
            }
        }

        public Color MarkerColor
        {
            get => _markerColor;
            private set
            {
                if (value == _markerColor)
                {
                    return;
                }

                _markerColor = value;
                RaisePropertyChanged(nameof(MarkerColor));
            }
        }

        public Color LineColor
        {
            get => _lineColor;
            private set
            {
                if (value == _lineColor)
                {
                    return;
                }

                _lineColor = value;
                RaisePropertyChanged(nameof(LineColor));
            }
        }
    }
}
