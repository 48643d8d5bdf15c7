using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Models
{
    /// <summary>
    /// Node of the chart viewer's tree that carries the label/value rows shown in the details
    /// panel while the node is selected.
    /// </summary>
    public class TreeViewItemDetailsBase : TreeViewItemBase
    {
        public ObservableCollectionEx<TreeViewItemDetails> Details { get; protected set; } = new ObservableCollectionEx<TreeViewItemDetails>();
    }
}
