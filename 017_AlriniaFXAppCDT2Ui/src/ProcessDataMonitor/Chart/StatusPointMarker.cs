using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.PointMarkers;
using SciChart.Core.Extensions;
using SciChart.Drawing.Common;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    /// <summary>
    /// Draws each visible point of the process data monitor as an ellipse whose fill and size depend on the Status of its
    /// metadata entry; DataPointMetaData must be indexed like the data series.
    /// </summary>
    public class StatusPointMarker : BasePointMarker, IMetadataEllipsePointMarker
    {
        private List<int> _dataPointIndexes = new List<int>();

        private IPen2D _strokePen;
        private IBrush2D _statusGoodFillBrush;
        private IBrush2D _statusBadFillBrush;

        public Color StatusBadFill { get; set; }
        public double StatusBadWidth { get; set; }

        public IList<IPointMetadata> DataPointMetaData { get; set; }

        public override void BeginBatch(IRenderContext2D context, Color? strokeColor, Color? fillColor)
        {
            // Reset per batch so the index list lines up one-to-one with the centers passed to
            // Draw for this batch only.
            _dataPointIndexes = new List<int>();

            base.BeginBatch(context, strokeColor, fillColor);
        }

        public override void MoveTo(IRenderContext2D context, double x, double y, int index)
        {
            // Only in-bounds points are recorded, matching the centers Draw receives, so
            // pointIndex maps to the right data index.
            if (IsInBounds(x, y))
            {
                _dataPointIndexes.Add(index);
            }

            base.MoveTo(context, x, y, index);
        }

        public override void Draw(IRenderContext2D context, IEnumerable<Point> centers)
        {
            TryCacheResources(context);

            var points = centers.ToArray();

            for (int pointIndex = 0; pointIndex < points.Length; pointIndex++)
            {
                // Entries that are not DataPointMetadata give null here and fail on the Status
                // access below.
                var metaData = DataPointMetaData[_dataPointIndexes[pointIndex]] as DataPointMetadata;

                var point = points[pointIndex];

                // Only a status of false is bad; a point without a status counts as good.
                var isGood = metaData.Status != false;

                // Bad points use StatusBadWidth for both width and height, so they are always
                // drawn as circles.
                context.DrawEllipse(_strokePen, isGood ? _statusGoodFillBrush : _statusBadFillBrush, point, isGood ? Width : StatusBadWidth, isGood ? Height : StatusBadWidth);
            }
        }

        /// <summary>
        /// Resources are created once and reused; later changes to Stroke, Fill or StatusBadFill
        /// are not picked up while cached.
        /// </summary>
        private void TryCacheResources(IRenderContext2D context)
        {
            _strokePen = _strokePen ?? context.CreatePen(Stroke, AntiAliasing, (float)StrokeThickness, Opacity);
            _statusGoodFillBrush = _statusGoodFillBrush ?? context.CreateBrush(Fill);
            _statusBadFillBrush = _statusBadFillBrush ?? context.CreateBrush(StatusBadFill);
        }

        public override void Dispose()
        {
            base.Dispose();

            _strokePen.SafeDispose();
            _statusGoodFillBrush.SafeDispose();
            _statusBadFillBrush.SafeDispose();
        }
    }
}
