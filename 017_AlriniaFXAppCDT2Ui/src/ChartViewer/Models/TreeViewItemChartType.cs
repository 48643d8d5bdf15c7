/*
 * Tree node for a chart file type. Its Name reads the Label property on each access. Its details
 * list holds one characteristics-type row built from the label passed to the constructor, so
 * changing Label later alters Name but not that row.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Models
{
    public class TreeViewItemChartType : TreeViewItemDetailsBase
    {
        public ChartFileType ChartFileType { get; set; }
        public string Label { get; set; }
        public override string Name
        {
            get { return Label; }
            set { base.Name = value; }
        }

        public TreeViewItemChartType(ChartFileType type, string label)
        {
            ChartFileType = type;
            Label = label;
            Details = new ObservableCollectionEx<TreeViewItemDetails>
            {
                new TreeViewItemDetails(SoftwareTexts.T_ChartViewer_CharacteristicsType_592, label),
            };
        }
    }
}
