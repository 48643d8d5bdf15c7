using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics;
using Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Models
{
    /// <summary>
    /// A torque-over-position chart file; with threshold settings (torque profiles) the chart
    /// also draws the level 1 and 2 limit lines and the area limits.
    /// </summary>
    public class UiChartFileTorquePosition : UiChartFile
    {
        internal UiChartFileTorquePosition(ChartFile chartFile, TorqueProfilesThresholdSettings thresholdSettings)
            : base(chartFile)
        {
            ThresholdSettings = thresholdSettings;
        }

        /// <summary>
        /// Null when the file was opened without threshold settings.
        /// </summary>
        public TorqueProfilesThresholdSettings ThresholdSettings { get; set; }

        /// <summary>
        /// The torque-over-position file this view model shows.
        /// </summary>
        public ChartFileTorquePosition ChartFileTorquePosition => (ChartFileTorquePosition)ChartFile;
    }
}
