/*
 * Builds three marker variants, each in two forms: default (5 px), selected (8 px) and overview (3
 * px). The StatusPointMarker form also gets a red fill and a larger width for bad-status points,
 * while the MetadataEllipsePointMarker form has no status styling. Every marker is handed the
 * metadata list reference it is given, without copying the list.
 */
using System.Collections.Generic;
using System.Windows.Media;
using SciChart.Charting.Model.DataSeries;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    public static class PointMarkerFactory
    {
        /// <summary>
        /// The default marker has a 1 px black outline, and bad-status points are drawn 6 px wide
        /// in red.
        /// </summary>
        public static StatusPointMarker CreateDefaultStatusPointMarker(Color markerColor, IList<IPointMetadata> metadata)
        {
            return new StatusPointMarker()
            {
                Width = 5,
                Height = 5,
                Fill = markerColor,
                StrokeThickness = 1,
                Stroke = Colors.Black,
                StatusBadFill = Colors.Red,
                StatusBadWidth = 6,
                DataPointMetaData = metadata
            };
        }

        /// <summary>
        /// The selected marker is larger, 8 px normally and 10 px for bad status, so it stands out
        /// from the default 5 px.
        /// </summary>
        public static StatusPointMarker CreateSelectedStatusPointMarker(Color selectedMarkerColor, IList<IPointMetadata> metadata)
        {
            return new StatusPointMarker()
            {
                Width = 8,
                Height = 8,
                Fill = selectedMarkerColor,
                StrokeThickness = 1,
                Stroke = Colors.Black,
                StatusBadFill = Colors.Red,
                StatusBadWidth = 10,
                DataPointMetaData = metadata
            };
        }

        /// <summary>
        /// The outline matches the fill, so the 3 px overview dots appear as solid colour.
        /// </summary>
        public static StatusPointMarker CreateOverviewStatusPointMarker(Color overviewMarkerColor, IList<IPointMetadata> metadata)
        {
            return new StatusPointMarker()
            {
                Width = 3,
                Height = 3,
                Fill = overviewMarkerColor,
                StrokeThickness = 1,
                Stroke = overviewMarkerColor,
                StatusBadFill = Colors.Red,
                StatusBadWidth = 4,
                DataPointMetaData = metadata
            };
        }

        /// <summary>
        /// Same sizes and outline as the status default, but with no bad-status styling.
        /// </summary>
        public static MetadataEllipsePointMarker CreateDefaultPointMarker(Color markerColor, IList<IPointMetadata> metadata)
        {
            return new MetadataEllipsePointMarker()
            {
                Width = 5,
                Height = 5,
                Fill = markerColor,
                StrokeThickness = 1,
                Stroke = Colors.Black,
                DataPointMetaData = metadata
            };
        }

        public static MetadataEllipsePointMarker CreateSelectedPointMarker(Color selectedMarkerColor, IList<IPointMetadata> metadata)
        {
            return new MetadataEllipsePointMarker()
            {
                Width = 8,
                Height = 8,
                Fill = selectedMarkerColor,
                StrokeThickness = 1,
                Stroke = Colors.Black,
                DataPointMetaData = metadata
            };
        }

        /// <summary>
        /// An overview dot whose outline matches its fill, with no status styling.
        /// </summary>
        public static MetadataEllipsePointMarker CreateOverviewPointMarker(Color overviewMarkerColor, IList<IPointMetadata> metadata)
        {
            return new MetadataEllipsePointMarker
            {
                Width = 3,
                Height = 3,
                Fill = overviewMarkerColor,
                StrokeThickness = 1,
                Stroke = overviewMarkerColor,
                DataPointMetaData = metadata
            };
        }
    }
}
