using System.Collections.Generic;

using SciChart.Charting.Model.DataSeries;



namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    /// <summary>
    /// Interface for the Metadata EllipsePointMarker. Allows adding metadata to the marker and uses it as formatter to show the date and wavelength of data point.
    /// </summary>
    public interface IMetadataEllipsePointMarker
    {
        /// <summary>
        /// Gets or sets the data point meta data.
        /// </summary>
        IList<IPointMetadata> DataPointMetaData { get; set; }
    }
}
