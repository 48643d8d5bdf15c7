/*
 * Implements rubber-band selection of chart points. SelectManyPoints turns the dragged rectangle
 * into a data-unit range for the X axis and one range per Y axis, then selects or toggles every
 * non-NaN point inside the box according to the selection mode. GetSelectedRanges converts the
 * pixel corners into ordered data ranges. SelectOrDeselect keeps the base class's
 * SelectedPointMarkers set and each point's metadata IsSelected flag in step. The range dictionary
 * is a single reused field, so its contents are only valid until the next GetSelectedRanges call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Common.Extensions;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core.Extensions;
using SciChart.Data.Model;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    public class CustomDataPointSelectionModifier : DataPointSelectionModifier
    {
        /// <summary>
        /// Reused by every GetSelectedRanges call, which clears it first.
        /// </summary>
        private readonly Dictionary<string, IRange> _selectedAxisRanges = new Dictionary<string, IRange>();

        protected override void SelectManyPoints(Point startPoint, Point endPoint, SelectionMode selectionMode)
        {
            // With Replace, clearing first means every point found in the box is unselected, so
            // toggling it below always selects it.
            if (selectionMode == SelectionMode.Replace)
            {
                DeselectAllPointMarkers();
            }

            // Calculate selection region in data-units using startPoint and endPoint
            IAxis xAxis = GetXAxis(XAxisId);

            // The X range has to be read out now, because the Y call on the next line clears and
            // refills the same dictionary. Single() succeeds because exactly one axis is passed.
            IRange xSelectionRange = GetSelectedRanges(startPoint, endPoint, xAxis.ToEnumerable()).Single().Value;

            // Iterate over all YAxes, and determine the y range which was selected
            Dictionary<string, IRange> ySelectionRanges = GetSelectedRanges(startPoint, endPoint, YAxes);

            // For each renderable series, get the datapoint indices associated with that xrange, yrange
            foreach (var renderSeries in ParentSurface.RenderableSeries.Where(IsSeriesValid))
            {
                // Get the selection range for this render series yAxisId
                IRange yRange = ySelectionRanges[renderSeries.YAxisId];

                IDataSeries dataSeries = renderSeries.DataSeries;

                // Get the indices
                IndexRange indicesRange = dataSeries.GetIndicesRange(xSelectionRange, SearchMode.RoundDown, SearchMode.RoundUp);

                // GetIndicesRange rounds outward, so the index range can include neighbouring
                // points outside the box; the bounds check below filters them out. An undefined
                // range means there is no data to scan.
                if (indicesRange.IsDefined)
                {
                    for (int i = indicesRange.Min; i <= indicesRange.Max; i++)
                    {
                        // NaN Y values, which mark gaps, are never selectable.
                        var y = Convert.ToDouble(dataSeries.YValues[i], CultureInfo.InvariantCulture);
                        if (double.IsNaN(y))
                        {
                            continue;
                        }

                        var x = (IComparable)dataSeries.XValues[i];
                        // Each point must have a metadata object, since its IsSelected flag is
                        // read here.
                        var isSelected = dataSeries.Metadata[i].IsSelected;
                        // Both bounds are inclusive on both axes.
                        if (y.CompareTo(yRange.Min) >= 0 && y.CompareTo(yRange.Max) <= 0 && x.CompareTo(xSelectionRange.Min) >= 0 && x.CompareTo(xSelectionRange.Max) <= 0)
                        {
                            // Add or remove this datapoint index
                            if (selectionMode == SelectionMode.Union && !isSelected || selectionMode == SelectionMode.Inverse || selectionMode == SelectionMode.Replace)
                            {
                                SelectOrDeselect(i, renderSeries);
                            }
                        }
                    }
                }
            }

            // The surface is redrawn before listeners are notified of the new selection.
            ParentSurface.InvalidateElement();
            OnSelectionChanged();
        }

        private Dictionary<string, IRange> GetSelectedRanges(Point startPoint, Point endPoint, IEnumerable<IAxis> axes)
        {
            _selectedAxisRanges.Clear();
            foreach (var axis in axes)
            {
                bool isXAxis = axis.IsXAxis;
                // X axes read the horizontal pixel coordinate and Y axes the vertical one.
                IComparable start = axis.GetDataValue(isXAxis ? startPoint.X : startPoint.Y);
                IComparable end = axis.GetDataValue(isXAxis ? endPoint.X : endPoint.Y);
                // Swaps the ends after a drag against the axis direction, so data values 10..4
                // become 4..10.
                if (start.CompareTo(end) > 0)
                {
                    // Ensure start is lower than end
                    IComparable temp = start;
                    start = end;
                    end = temp;
                }

                // The range is created with the same type as the axis's visible range.
                var selectedRange = RangeFactory.NewWithMinMax(axis.VisibleRange, start, end);
                // Add throws if two axes share an Id.
                _selectedAxisRanges.Add(axis.Id, selectedRange);
            }

            return _selectedAxisRanges;
        }

        private void SelectOrDeselect(int dataPointIndex, IRenderableSeries renderSeries)
        {
            IDataSeries dataSeries = renderSeries.DataSeries;
            var isSelected = dataSeries.Metadata[dataPointIndex].IsSelected;
            if (isSelected)
            {
                // Removes the entry that matches both the index and the series.
                SelectedPointMarkers.RemoveWhere(di => di.DataPointIndex == dataPointIndex && di.RenderableSeries == renderSeries);
            }
            else
            {
                // Add to the list of selections
                var selection = new DataPointInfo(dataPointIndex, renderSeries);
                SelectedPointMarkers.Add(selection);
            }

            // The flag is flipped after the set is updated, so the two stay consistent.
            dataSeries.Metadata[dataPointIndex].IsSelected = !isSelected;
        }
    }
}
