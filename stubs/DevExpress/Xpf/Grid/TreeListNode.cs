// Stand-in for DevExpress.Xpf.Grid: tree list nodes (their expanded state, found by row handle) and the row data of a tree list row.
using System.Collections.Generic;
using System.Windows;
using DevExpress.Xpf.Grid.TreeList;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The node of one row of a tree list view.</summary>
    public class TreeListNode
    {
        public TreeListNode(object content)
        {
            Content = content;
        }

        /// <summary>The row object.</summary>
        public object Content { get; }

        public bool IsExpanded { get; internal set; }
    }

    public partial class TreeListView
    {
        private readonly Dictionary<object, TreeListNode> _nodes = new Dictionary<object, TreeListNode>();

        /// <summary>The element of the row with the given handle; its DataContext is the row's TreeListRowData. Null for no row.</summary>
        public new FrameworkElement GetRowElementByRowHandle(int rowHandle)
        {
            var row = GetRow(rowHandle);
            return row == null ? null : new FrameworkElement { DataContext = new TreeListRowData(row, rowHandle) };
        }

        /// <summary>The node of the row with the given handle (index in the shown rows); null for no row.</summary>
        public TreeListNode GetNodeByRowHandle(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row == null)
                return null;
            if (!_nodes.TryGetValue(row, out var node))
            {
                node = new TreeListNode(row);
                _nodes.Add(row, node);
            }
            return node;
        }

        /// <summary>Marks the node of the row expanded and raises NodeExpanded.</summary>
        public void ExpandNode(int rowHandle)
        {
            var node = GetNodeByRowHandle(rowHandle);
            if (node == null || node.IsExpanded)
                return;
            node.IsExpanded = true;
            RaiseNodeExpanded(node.Content);
        }

        /// <summary>Marks the node of the row collapsed and raises NodeCollapsed.</summary>
        public void CollapseNode(int rowHandle)
        {
            var node = GetNodeByRowHandle(rowHandle);
            if (node == null || !node.IsExpanded)
                return;
            node.IsExpanded = false;
            RaiseNodeCollapsed(node.Content);
        }

        private object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < Items.Count ? Items[rowHandle] : null;
        }
    }
}

namespace DevExpress.Xpf.Grid.TreeList
{
    /// <summary>The data of one shown tree list row.</summary>
    public class TreeListRowData : RowData
    {
        public TreeListRowData(object row, int rowHandle) : base(row, rowHandle)
        {
        }
    }
}
