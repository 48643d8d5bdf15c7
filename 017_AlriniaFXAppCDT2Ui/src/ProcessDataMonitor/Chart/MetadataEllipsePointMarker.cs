/*
 * An ellipse point marker that carries a settable list of per-point metadata, which
 * PointMarkerFactory fills in.
 */
using System.Collections.Generic;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.PointMarkers;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    public class MetadataEllipsePointMarker : EllipsePointMarker, IMetadataEllipsePointMarker
    {
        public IList<IPointMetadata> DataPointMetaData { get; set; }
    }
}
