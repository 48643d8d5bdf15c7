/*
 * Lets the user drag a point of a selected chart series to change its X and Y values. On mouse
 * down, the already selected series is hit-tested at the cursor, and the series, index and hit
 * result are stored. Each later mouse move turns the current and previous cursor positions into
 * axis data values and passes the difference to OffsetPointAt. OffsetPointAt casts the series and
 * that point's metadata, then hands them to the abstract UpdatePoint. Mouse up or leaving the
 * surface ends the drag and deselects all series. The operating-time subclass rounds the moves
 * into whole steps, clamps Y and rejects some X moves.
 */
using System.Linq;
using System.Windows;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core.Framework;
using SciChart.Core.Utility.Mouse;
using SciChart.Charting.ChartModifiers;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views
{
    /// <summary>
    /// Allows to edit the X and Y values of DataSeries points by dragging them
    /// </summary>
    public abstract class PointEditModifierBase : SeriesSelectionModifier
    {
        /// <summary>
        /// Snapshot of the hit taken at mouse down; only IndexOfDataSeries and DataSeries are read
        /// later.
        /// </summary>
        struct PointEditInfo
        {
            public HitTestInfo HitTestInfo;
            public int IndexOfDataSeries;
            public IDataSeries DataSeries;
        }

        private IRenderableSeries _selectedSeries;
        /// <summary>
        /// Position relative to ModifierSurface at the previous event, so each move applies only
        /// the change since then.
        /// </summary>
        private Point _lastMousePoint;

        /// <summary>
        /// Null while no drag is active; set only when mouse down hits a point.
        /// </summary>
        private PointEditInfo? _pointBeingEdited;

        /// <summary>
        /// Receives offsets in data units and decides whether and how the point at index is
        /// rewritten.
        /// </summary>
        protected abstract void UpdatePoint(XyDataSeries<double, double> series, int index, double offsetX,
            double offsetY, SupportPointMetadata supportPointMetadata);

        public override void OnModifierMouseDown(ModifierMouseArgs e)
        {
            base.OnModifierMouseUp(e);

            // Only a series that is already selected is used; with none, the event is left
            // unhandled.
            IRenderableSeries clickedSeries =
                ParentSurface.RenderableSeries.FirstOrDefault(x => x.IsSelected);

            if (clickedSeries == null)
            {
                e.Handled = false;
                return;
            }

            var point = GetPointRelativeTo(e.MousePoint, ModifierSurface);
            // A miss records no edit, but the series and mouse position below are still stored.
            var htr = clickedSeries.HitTestProvider.HitTest(point, 5);
            if (htr.IsHit)
            {
                int indexOfDataSeries = htr.DataSeriesIndex;
                _pointBeingEdited = new PointEditInfo
                {
                    HitTestInfo = htr,
                    IndexOfDataSeries = indexOfDataSeries,
                    DataSeries = clickedSeries.DataSeries
                };
            }

            _selectedSeries = clickedSeries;
            _lastMousePoint = point;
        }

        public override void OnModifierMouseMove(ModifierMouseArgs e)
        {
            base.OnModifierMouseMove(e);

            if (!_pointBeingEdited.HasValue)
            {
                e.Handled = false;
                return;
            }

            var dataSeries = _pointBeingEdited.Value.DataSeries;
            var point = GetPointRelativeTo(e.MousePoint, ModifierSurface);

            // these are YAxis coordinates and do not get affected by Data Coordinate space transformations
            double mousePointY = _selectedSeries.YAxis.GetCurrentCoordinateCalculator()
                .GetDataValue(point.Y);
            double lastMousePointY = _selectedSeries.YAxis.GetCurrentCoordinateCalculator()
                .GetDataValue(_lastMousePoint.Y);
            // Example: if the current pixel maps to 5.0 and the last to 4.5, deltaY is 0.5.
            double deltaY = mousePointY - lastMousePointY;

            double mousePointX = _selectedSeries.XAxis.GetCurrentCoordinateCalculator()
                .GetDataValue(point.X);
            double lastMousePointX = _selectedSeries.XAxis.GetCurrentCoordinateCalculator()
                .GetDataValue(_lastMousePoint.X);
            double deltaX = mousePointX - lastMousePointX;

            if (_pointBeingEdited.HasValue)
            {
                OffsetPointAt(dataSeries, _pointBeingEdited.Value.IndexOfDataSeries, deltaX, deltaY);
            }

            // Advanced even when UpdatePoint rejects the move, so a rejected delta is never
            // retried.
            _lastMousePoint = point;
        }

        /// <summary>
        /// Offsets the X and Y values of a point.
        /// </summary>
        /// <param name="series"></param>
        /// <param name="index">Index of the plot to offset</param>
        /// <param name="offsetX">Amount of X to offset the point by</param>
        /// <param name="offsetY">Amount of Y to offset the point by</param>
        public void OffsetPointAt(IDataSeries series, int index, double offsetX, double offsetY)
        {
            // Throws if the series is not XyDataSeries<double, double> or its metadata at index is
            // not SupportPointMetadata.
            var ohlcSeries = (XyDataSeries<double, double>) series;
            var supportPointMetadata = (SupportPointMetadata) ohlcSeries.Metadata[index];

            UpdatePoint(ohlcSeries, index, offsetX, offsetY, supportPointMetadata);
        }

        public override void OnModifierMouseUp(ModifierMouseArgs e)
        {
            // Base handling is not called here; this only ends the drag.
            Clear();
        }

        protected override void OnParentSurfaceMouseLeave()
        {
            base.OnParentSurfaceMouseLeave();
            Clear();
        }

        /// <summary>
        /// Shared by mouse up and mouse leave; after DeselectAll, a new drag needs a series to be
        /// selected again.
        /// </summary>
        private void Clear()
        {
            _selectedSeries = null;
            _pointBeingEdited = null;
            DeselectAll();
        }
    }

    public class PointEditModifierOperatingTime : PointEditModifierBase
    {
        /// <summary>
        /// Remainders left after rounding, carried into the next call so small moves still add up
        /// to whole steps.
        /// </summary>
        private double _pendingOffsetX;
        private double _pendingOffsetY;
        protected override void UpdatePoint(XyDataSeries<double, double> xySeries, int index, double offsetX,
            double offsetY, SupportPointMetadata metadata)
        {
            if (index == xySeries.Count - 1 || index == 0) // The last and first entry of the profile should not be moved
                return;
            double newY = xySeries.YValues[index];
            double newX = xySeries.XValues[index];
            // Example: an offsetX of 2.6 adds 3, and an offsetY of 0.04 rounds to 0.0, so that
            // move changes nothing in Y until later moves add up to a full step.
            offsetX += _pendingOffsetX;
            offsetY += _pendingOffsetY;
            // Math.Round uses round-half-to-even by default, so a carried 2.5 becomes 2 and leaves
            // 0.5 pending.
            double stepX = System.Math.Round(offsetX);
            double stepY = System.Math.Round(offsetY, 1);
            _pendingOffsetX = offsetX - stepX;
            _pendingOffsetY = offsetY - stepY;
            newX += (int) stepX;
            newY += stepY;

            // Y is clamped to the metadata bounds instead of rejecting the move.
            if (newY > (double)metadata.YMax)
            {
                newY = (double)metadata.YMax;
            } 
            else if (newY < (double)metadata.YMin)
            {
                newY = (double)metadata.YMin;
            }

            // Index is at least 1 here, so the previous point exists. Example: previous X 10 and
            // XMin 1 means newX 11 gives a gap of 1, which is rejected. The pending remainders are
            // already updated by then.
            var timeUpToNextPoint = newX - xySeries.XValues[index - 1];
            if (timeUpToNextPoint <= (double)metadata.XMin)
            {
                return;
            }

            if (timeUpToNextPoint >= (double)metadata.XMax)
            {
                return;
            }

            // Remove and insert write X and Y together and keep the same metadata object.
            xySeries.RemoveAt(index);
            xySeries.Insert(index, newX, newY, metadata);
        }
    }
}
