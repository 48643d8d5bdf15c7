/*
 * Builds UiChartFile view models from parsed chart files and completes the fields the constructor
 * leaves empty. Torque-position files get the UiChartFileTorquePosition subclass, and only that
 * subclass receives the threshold settings. If the source has a sub-type text id, the factory sets
 * HasSubTypes and SubTypeLabel. The legend is the serial number plus, in that case, the sub-type
 * label on a second line.
 */
using System.Text;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Models
{
    public static class UiChartFileFactory
    {
        public static UiChartFile Create(ChartFile chartFile, TorqueProfilesThresholdSettings thresholdSettings = null)
        {
            UiChartFile uiChartFile;
            // The is check also matches types derived from ChartFileTorquePosition; for any other
            // file, thresholdSettings is ignored.
            if (chartFile is ChartFileTorquePosition)
            {
                uiChartFile = new UiChartFileTorquePosition(chartFile, thresholdSettings);
            }
            else
            {
                uiChartFile = new UiChartFile(chartFile);
            }

            var legendLabelStringBuilder = new StringBuilder();
            legendLabelStringBuilder.Append(uiChartFile.SerialNumber);

            if (!string.IsNullOrEmpty(chartFile.SubTypeTextId))
            {
                uiChartFile.HasSubTypes = true;

                // Output and Current files numbered 0 to 3 get the resource text with the tag
                // appended. For example, text "X" and tag "T1" give "X (T1)"; other files use
                // LocalizationService.
                if ((uiChartFile.FileType == ChartFileType.Output || uiChartFile.FileType == ChartFileType.Current) && uiChartFile.FileNumber <= 3)
                {
                    uiChartFile.SubTypeLabel = $"{SoftwareTexts.ResourceManager.GetString(chartFile.SubTypeTextId)} ({uiChartFile.Tag})";
                }
                else
                {
                    uiChartFile.SubTypeLabel = LocalizationService.Instance.GetText(chartFile.SubTypeTextId);
                }
                // The legend becomes two lines, such as "123456\nX (T1)"; without a sub-type it is
                // the serial number alone.
                legendLabelStringBuilder.Append("\n");
                legendLabelStringBuilder.Append(uiChartFile.SubTypeLabel);
            }
            uiChartFile.LegendLabel = legendLabelStringBuilder.ToString();

            return uiChartFile;
        }
    }
}
