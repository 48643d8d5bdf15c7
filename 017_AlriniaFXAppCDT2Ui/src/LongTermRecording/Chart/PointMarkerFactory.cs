/*
 * Builds preconfigured SciChart point markers in three sizes: 5 for normal points, 8 for selected
 * points and 3 for the overview chart. Each size comes in two kinds. One is a plain metadata
 * ellipse. The other is a status marker that also sets a red bad-status fill and a bad-status
 * width one or two units above its normal width. SeriesPackage picks the kind from whether every
 * data point reports a good status, and every factory call returns a new marker holding the given
 * metadata list.
 */
using System.Collections.Generic;
using System.Windows.Media;
using SciChart.Charting.Model.DataSeries;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    public static class PointMarkerFactory
    {
        /// <summary>
        /// Normal-size status marker: 5 by 5, filled with the series colour and outlined in black,
        /// with a bad-status width of 6.
        /// </summary>
        public static StatusPointMarker CreateDefaultStatusPointMarker(Color markerColor,
                                                                       IList<IPointMetadata> metadata)
        {
            StatusPointMarker statusPointMarker = new StatusPointMarker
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
            return statusPointMarker;
        }
        
        /// <summary>
        /// Selected status marker: 8 by 8 so a selected point stands out against its 5-pixel
        /// neighbours, with a bad-status width of 10.
        /// </summary>
        public static StatusPointMarker CreateSelectedStatusPointMarker(Color selectedMarkerColor,
                                                                        IList<IPointMetadata> metadata)
        {
            StatusPointMarker statusPointMarker = new StatusPointMarker()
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
            return statusPointMarker;
        }

        /// <summary>
        /// Overview status marker: 3 by 3, with the stroke equal to the fill so the small dot has
        /// no black outline, and a bad-status width of 4.
        /// </summary>
        public static StatusPointMarker CreateOverviewStatusPointMarker(Color overviewMarkerColor,
                                                                        IList<IPointMetadata> metadata)
        {
            StatusPointMarker statusPointMarker = new StatusPointMarker()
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
            return statusPointMarker;
        }

        /// <summary>
        /// Plain 5-by-5 ellipse with a black outline, used when no point carries a bad status and
        /// for the first-derivation line.
        /// </summary>
        public static MetadataEllipsePointMarker CreateDefaultPointMarker(Color markerColor,
                                                                          IList<IPointMetadata> metadata)
        {
            MetadataEllipsePointMarker metaDataEllipsePointmarker = new MetadataEllipsePointMarker()
            {
                Width = 5,
                Height = 5,
                Fill = markerColor,
                StrokeThickness = 1,
                Stroke = Colors.Black,
                DataPointMetaData = metadata
            };
            return metaDataEllipsePointmarker;
        }
        
        /// <summary>
        /// Selected plain ellipse, 8 by 8, the same size as the selected status marker but without
        /// bad-status settings.
        /// </summary>
        public static MetadataEllipsePointMarker CreateSelectedPointMarker(Color selectedMarkerColor,
                                                                           IList<IPointMetadata> metadata)
        {
            MetadataEllipsePointMarker selectedMetaDataEllipsePointmarker = new MetadataEllipsePointMarker()
            {
                Width = 8,
                Height = 8,
                Fill = selectedMarkerColor,
                StrokeThickness = 1,
                Stroke = Colors.Black,
                DataPointMetaData = metadata
            };
            return selectedMetaDataEllipsePointmarker;
        }

        /// <summary>
        /// Overview plain ellipse, 3 by 3 and outlined in its own fill colour; SeriesPackage
        /// assigns it only for constant-line series.
        /// </summary>
        public static MetadataEllipsePointMarker CreateOverviewPointMarker(Color overviewMarkerColor,
                                                                           IList<IPointMetadata> metadata)
        {
            MetadataEllipsePointMarker overviewPointMetaDataEllipsePointmarker = new MetadataEllipsePointMarker()
            {
                Width = 3,
                Height = 3,
                Fill = overviewMarkerColor,
                StrokeThickness = 1,
                Stroke = overviewMarkerColor,
                DataPointMetaData = metadata
            };
            return overviewPointMetaDataEllipsePointmarker;
        }
    }
}
