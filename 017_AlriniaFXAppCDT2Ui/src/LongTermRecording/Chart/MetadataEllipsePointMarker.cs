/*
 * Ellipse point marker that also carries a list of per-point metadata for the chart.
 */
using System.Collections.Generic;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.PointMarkers;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
	public class MetadataEllipsePointMarker : EllipsePointMarker, IMetadataEllipsePointMarker
	{
		public IList<IPointMetadata> DataPointMetaData { get; set; }
	}
}
