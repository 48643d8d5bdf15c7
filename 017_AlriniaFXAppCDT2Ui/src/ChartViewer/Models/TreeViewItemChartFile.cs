/*
 * Tree node for one chart file in the chart viewer, built from a UiChartFile. The constructor
 * fills a details list with nine fixed rows and then adds up to four setting rows. Each setting
 * row appears only when its label exists. The node's display name comes from the wrapped file's
 * labels, not from a stored value.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Common.General.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Models
{
    public class TreeViewItemChartFile : TreeViewItemDetailsBase
    {
        public UiChartFile UiChartFile { get; }

        public override string Name
        {
            // Computed from UiChartFile on each read, so a non-empty SubTypeLabel wins and
            // FileTypeLabel is the fallback. The setter only forwards to the base class and does
            // not change what this getter returns.
            get
            {
                if (string.IsNullOrEmpty(UiChartFile.SubTypeLabel))
                {
                    return UiChartFile.FileTypeLabel;
                }
                return UiChartFile.SubTypeLabel;
            }
            set { base.Name = value; }
        }

        public TreeViewItemChartFile(UiChartFile uiChartFile)
        {
            UiChartFile = uiChartFile;
            Details = new ObservableCollectionEx<TreeViewItemDetails>
            {
                new TreeViewItemDetails(nameof(SoftwareTexts.T_Extras_Version_97), uiChartFile.Version.ToString(2)),
                new TreeViewItemDetails(nameof(SoftwareTexts.T_ChartViewer_CharacteristicsType_592), uiChartFile.FileTypeLabel),
                new TreeViewItemDetails(nameof(SoftwareTexts.T_Global_SerialNumber_3919), uiChartFile.SerialNumber),
                new TreeViewItemDetails(nameof(SoftwareTexts.T_Global_OrderNumber_3502), uiChartFile.CommissionNumber),
                new TreeViewItemDetails(nameof(SoftwareTexts.T_LongTermMonitoring_FileName_2158), uiChartFile.FileNameWithoutPath),
                new TreeViewItemDetails(nameof(SoftwareTexts.T_ChartViewer_CreatedOn_595), uiChartFile.CreationTime.ToShortDateString() + " " + uiChartFile.CreationTime.ToLongTimeString()),
                new TreeViewItemDetails(nameof(SoftwareTexts.T_ChartViewer_SavedOn_685), uiChartFile.SaveTime.ToShortDateString() + " " + uiChartFile.SaveTime.ToLongTimeString()),
                new TreeViewItemDetails(nameof(SoftwareTexts.T_ChartViewerNeu_Designation_4410), uiChartFile.Tag),
                new TreeViewItemDetails(nameof(SoftwareTexts.T_DeviceType_DeviceType_657), uiChartFile.ProductType.GetDisplayName()),
            };

            // Setting rows are added in order 1 to 4, and only for labels that UiChartFile left
            // non-null, which happens when the source had a text id. With labels only for settings
            // 1 and 3, the list ends with exactly two setting rows after the nine fixed ones.
            if (uiChartFile.Setting1Label != null)
            {
                Details.Add(new TreeViewItemDetails(uiChartFile.Setting1Label, uiChartFile.Setting1.ToString()));
            }

            if (uiChartFile.Setting2Label != null)
            {
                Details.Add(new TreeViewItemDetails(uiChartFile.Setting2Label, uiChartFile.Setting2.ToString()));
            }

            if (uiChartFile.Setting3Label != null)
            {
                Details.Add(new TreeViewItemDetails(uiChartFile.Setting3Label, uiChartFile.Setting3.ToString()));
            }

            if (uiChartFile.Setting4Label != null)
            {
                Details.Add(new TreeViewItemDetails(uiChartFile.Setting4Label, uiChartFile.Setting4.ToString()));
            }
        }
    }
}
