/*
 * Tree node that wraps a CloudGroup, so that the group can appear in a TreeView with the child,
 * expand and select behaviour of the base class.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector.GroupSelection
{
    public class GroupWrapperViewModel : TreeViewItemBase
    {
        public GroupWrapperViewModel(CloudGroup group)
        {
            this.Group = group;
        }

        public CloudGroup Group { get; }
    }
}
