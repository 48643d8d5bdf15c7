/*
 * Base class that ties a UiDataObject to a SciChart data series for binding. The constructor
 * subscribes to the object's property and colour changes. The data-point updates are subscribed
 * only in RegisterHandler, which SeriesWrapperFactory calls once the series is built. Dispose
 * clears the series and detaches all three handlers. Setting Color also sets the marker and line
 * colours and a lightened selected-marker colour, raises a change for each, and then raises
 * ColorChanged.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Media;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using GalaSoft.MvvmLight;
using SciChart.Charting.Model.DataSeries;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper
{
    public abstract class SeriesWrapper : ViewModelBase
    {
        /// <summary>
        /// Each plot type implements this to edit SciChartDataSeries for new points. It is attached
        /// by RegisterHandler, not by the constructor.
        /// </summary>
        protected abstract void DataObjectOnDataPointsUpdated(object sender, DataPointEventArgs e);

        public abstract void AdjustValues();

        protected SeriesWrapper(UiDataObject dataObject)
        {
            DataObject = dataObject;

            DataObject.PropertyChanged += DataObjectOnPropertyChanged;
            DataObject.ColorChanged += DataObjectOnColorChanged;
        }

        /// <summary>
        /// Rebuilds the data object's colour channel by channel as a WPF colour and routes it
        /// through the Color setter, so all the derived colours follow.
        /// </summary>
        private void DataObjectOnColorChanged(object sender, EventArgs eventArgs)
        {
            var c = DataObject.Color;
            Color = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        /// <summary>
        /// Call this only after SciChartDataSeries is assigned, because the handler casts and edits
        /// it. Each call subscribes the handler once more.
        /// </summary>
        public void RegisterHandler()
        {
            DataObject.DataPointsUpdated += DataObjectOnDataPointsUpdated;
        }

        private void DataObjectOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a Name change renames the series; all other property changes are ignored.
            if (e.PropertyName == PropertyNameHelper.GetPropertyName(DataObject, (UiDataObject s) => s.Name))
            {
                UpdateText();
            }
        }

        public event EventHandler ColorChanged;

        protected virtual void InvokeColorChanged()
        {
            ColorChanged?.Invoke(this, EventArgs.Empty);
        }

        public IDataSeries SciChartDataSeries { get; set; }

        /// <summary>
        /// Empties the chart series if one was assigned, then detaches every handler so the data
        /// object stops calling into this wrapper.
        /// </summary>
        public void Dispose()
        {
            if (SciChartDataSeries != null)
            {
                SciChartDataSeries.Metadata.Clear();
                SciChartDataSeries.Clear(false);
            }

            DataObject.DataPointsUpdated -= DataObjectOnDataPointsUpdated;
            DataObject.ColorChanged -= DataObjectOnColorChanged;
            DataObject.PropertyChanged -= DataObjectOnPropertyChanged;
        }

        /// <summary>
        /// Numeric series show the name, id, range and unit, and every other plot type shows the
        /// name and id, as the numeric and enum factories set at creation.
        /// </summary>
        private void UpdateText() => SciChartDataSeries.SeriesName = DataObject.PlotType == PlotType.Numerical ? DataObject.NameIdRangeUnit : DataObject.NameAndId;

        public UiDataObject DataObject { get; }

        public Color Color
        {
            get => _color;

            // An equal value returns early and raises no events. Otherwise the marker and line
            // colours take the new value, the selected marker gets Lighten(0.8) of it, and
            // ColorChanged fires last.
            set
            {
                if (value == _color)
                {
                    return;
                }

                _color = value;

                RaisePropertyChanged("Color");

                MarkerColor = Color;
                LineColor = Color;
                SelectedMarkerColor = value.Lighten(0.8);

                InvokeColorChanged();
            }
        }

        private Color _color;

        public Color SelectedMarkerColor
        {
            get => _selectedMarkerColor;

            private set
            {
                if (value == _selectedMarkerColor)
                {
                    return;
                }

                _selectedMarkerColor = value;

                RaisePropertyChanged("SelectedMarkerColor");
            }
        }

        private Color _selectedMarkerColor;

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

                RaisePropertyChanged("MarkerColor");
            }
        }

        private Color _markerColor;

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

                RaisePropertyChanged("LineColor");
            }
        }

        private Color _lineColor;

        public byte? Offset { get; set; }
    }
}
