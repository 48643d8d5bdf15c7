/*
 * SciChart sprite point marker drawn from the "RhombusPointMarkerTemplate" resource, 14 wide and
 * 26 high, with a semi-transparent yellow fill and a thin tomato outline.
 */
namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker
{
	using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
	using SciChart.Charting.Visuals.PointMarkers;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;

	public class RhombusPointMarker : SpritePointMarker
	{
		public RhombusPointMarker()
		{
			this.PointMarkerTemplate = EventLogViewerViewModel.GetRessource("RhombusPointMarkerTemplate") as ControlTemplate;

			// Alpha 180 of 255 makes the yellow fill about 70 percent opaque.
			this.Fill = Color.FromArgb(180, 255, 255, 0);
			this.Stroke = Colors.Tomato;
			this.StrokeThickness = 1;
			this.Height = 26;
			this.Width = 14;
		}
	}
}
