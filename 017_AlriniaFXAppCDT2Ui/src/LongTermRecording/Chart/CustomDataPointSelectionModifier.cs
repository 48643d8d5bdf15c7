/*
 * Replaces the chart's rectangle selection so that a point is picked only when both its X and its
 * Y value lie inside the dragged rectangle, with Y measured on the point's own Y axis.
 * SelectManyPoints turns the rectangle into data ranges through GetSelectedRanges, scans each
 * valid series over the matching X index range, and toggles hits with SelectOrDeselect, which
 * keeps each point's IsSelected metadata and SelectedPointMarkers in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SciChart.Charting.Common.Extensions;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core.Extensions;
using SciChart.Data.Model;
using System.Globalization;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
	public class CustomDataPointSelectionModifier : DataPointSelectionModifier
	{
		/// <summary>
		/// Shared by every GetSelectedRanges call and cleared at its start, so each call overwrites
		/// the previous result.
		/// </summary>
		private readonly Dictionary<string, IRange> _selectedAxisRanges = new Dictionary<string, IRange>();

		protected override void SelectManyPoints(Point startPoint, Point endPoint, SelectionMode selectionMode)
		{
			if (selectionMode == SelectionMode.Replace)
			{
				DeselectAllPointMarkers();
			}

			var xAxis = GetXAxis(XAxisId);
			// The X range is read out here, before the Y call clears the shared dictionary; Single
			// expects exactly one X axis.
			var selectedXRange = GetSelectedRanges(startPoint, endPoint, xAxis.ToEnumerable()).Single().Value;
			var selectedYRanges = GetSelectedRanges(startPoint, endPoint, YAxes);

			foreach (var renderSeries in ParentSurface.RenderableSeries.Where(IsSeriesValid))
			{
				var yRange = selectedYRanges[renderSeries.YAxisId];
				var ds = renderSeries.DataSeries;
				var indices = ds.GetIndicesRange(selectedXRange);

				if (indices.IsDefined)
				{
					for (var i = indices.Min; i <= indices.Max; i++)
					{
						var currentYValue = (IComparable)Convert.ToDouble(ds.YValues[i], CultureInfo.InvariantCulture);
						var currentXValue = (IComparable)ds.XValues[i];
						var currentSelected = ds.Metadata[i].IsSelected;
						if (currentYValue.CompareTo(yRange.Min) >= 0 && currentYValue.CompareTo(yRange.Max) <= 0
							&& currentXValue.CompareTo(selectedXRange.Min) >= 0 && currentXValue.CompareTo(selectedXRange.Max) <= 0)
						{
							// Deselect touches only points already selected; Append and Replace
							// toggle every point in the rectangle, so Append turns an already
							// selected point off, while Replace runs after
							// DeselectAllPointMarkers.
							if (selectionMode == SelectionMode.Deselect && currentSelected || selectionMode is SelectionMode.Append or SelectionMode.Replace)
							{
								SelectOrDeselect(i, renderSeries);
							}
						}
					}
				}
			}

			ParentSurface.InvalidateElement();
			OnSelectionChanged();
		}

		private Dictionary<string, IRange> GetSelectedRanges(Point startPoint, Point endPoint, IEnumerable<IAxis> axes)
		{
			_selectedAxisRanges.Clear();
			foreach (var axis in axes)
			{
				var isXAxis = axis.IsXAxis;

				var value1 = axis.GetDataValue(isXAxis ? startPoint.X : startPoint.Y);
				var value2 = axis.GetDataValue(isXAxis ? endPoint.X : endPoint.Y);

				// Dragging leftwards or upwards yields reversed values; for example 8 and 3 are
				// swapped to give the range 3 to 8.
				if (value1.CompareTo(value2) > 0)
				{
					var temp = value1;
					value1 = value2;
					value2 = temp;
				}

				// Return a range so it can encompasss a Y selection rect with the X axis range, and vice-versa
				var newRange = RangeFactory.NewWithMinMax(axis.VisibleRange, value1, value2);
				_selectedAxisRanges.Add(axis.Id, newRange);
			}

			return _selectedAxisRanges;
		}

		private void SelectOrDeselect(int dataPointIndex, IRenderableSeries renderSeries)
		{
			var dataSeries = renderSeries.DataSeries;
			var isSelected = dataSeries.Metadata[dataPointIndex].IsSelected;

			// If previously selected, remove the element from SelectedPointInfo
			if (isSelected)
			{
				// Removal matches both index and series reference, because the same index exists
				// in every series.
				SelectedPointMarkers.RemoveWhere(di => di.DataPointIndex == dataPointIndex && ReferenceEquals(di.RenderableSeries, renderSeries));
			}
			else
			{
				// Set selected or not
				var dataPointInfo = new DataPointInfo(dataPointIndex, renderSeries);
				SelectedPointMarkers.Add(dataPointInfo);
			}

			dataSeries.Metadata[dataPointIndex].IsSelected = !isSelected;
		}
	}
}
