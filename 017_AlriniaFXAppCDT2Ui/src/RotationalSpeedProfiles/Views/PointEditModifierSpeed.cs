/*
 * Applies a drag to a point on a speed chart. The offset is snapped, X to 0.1 and Y to whole
 * numbers, and Y is clamped to the point's metadata limits. X is kept strictly between its
 * neighbours. The first two points and the last two points are kept level, so moving one moves its
 * partner.
 */
using System;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core.Framework;
using SciChart.Core.Utility;
using SciChart.Data.Model;
using SciChart.Drawing.Common;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views
{
    public class PointEditModifierSpeed : PointEditModifierBase
    {
        protected override void UpdatePoint(XyDataSeries<double, double> xySeries, int index, double offsetX, double offsetY, SupportPointMetadata metadata)
        {
            // Points without metadata are not edited, because the clamp limits come from it.
            if (xySeries == null || metadata == null)
                return;
            var newYValue = xySeries.YValues[index];
            var newXValue = xySeries.XValues[index];
            newXValue += Math.Round(offsetX, 1);
            newYValue += (int)Math.Round(offsetY);

            if (newYValue > (double)metadata.YMax)
                newYValue = (double)metadata.YMax;
            else if (newYValue < (double)metadata.YMin)
                newYValue = (double)metadata.YMin;

            #region ====================== Logic for start & end points ======================
            // The end points move only vertically. Their neighbour takes the same Y so the end
            // segment stays flat, and in a three-point series the other end follows as well.
            if (index == xySeries.Count - 1) // if it's final point
            {
                xySeries.Update(index - 1, newYValue);
                xySeries.Update(index, newYValue);
                if (index - 1 == 1)
                {
                    xySeries.Update(0, newYValue);
                }
                return;
            }

            if (index == 0) // if it's start point
            {
                xySeries.Update(index + 1, newYValue);
                xySeries.Update(index, newYValue);
                if (index + 1 == xySeries.Count - 2)
                {
                    xySeries.Update(xySeries.Count - 1, newYValue);
                }
                return;
            }
            #endregion

            // A move that comes within 0.1 of a neighbour's X is dropped entirely, including its Y
            // change. E.g. with X values 0, 5 and 10, dragging the middle point to 9.95 fails
            // because 9.95 ≥ 9.9.
            if (newXValue < (xySeries.XValues[index - 1] + 0.1d)) // Is not allowed to move backwards
                return;

            if (newXValue >= xySeries.XValues[index + 1] - 0.1d) // Is not allowed to move too forwards
                return;

            // Update changes only Y, so the point is removed and reinserted to change X while
            // keeping its metadata.
            xySeries.RemoveAt(index);
            xySeries.Insert(index,
                newXValue,
                newYValue,
                metadata
            );

            // Points next to an end drag that end along to keep the end segments flat.
            if (index == 1)
            {
                xySeries.Update(0, newYValue);
            }
            if (index == xySeries.Count - 2)
            {
                xySeries.Update(xySeries.Count - 1, newYValue);
            }
        }
    }
}
