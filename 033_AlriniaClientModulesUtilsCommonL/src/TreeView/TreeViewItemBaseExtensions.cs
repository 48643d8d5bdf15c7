/*
 * Walks a node's Parent chain upward. IsParentOf reports whether a node is an ancestor at any
 * distance, and GetNestingDepth counts the steps to the root.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.TreeView
{
    public static class TreeViewItemBaseExtensions
    {
        public static bool IsParentOf(this TreeViewItemBase parent,
            TreeViewItemBase                                 child)
        {
            // A node is not its own parent, and a node without a parent gives false. For root > A
            // > B, root.IsParentOf(B) is true.
            for (var node = child; node.Parent != null; node = node.Parent)
            {
                if (node.Parent == parent)
                {
                    return true;
                }
            }

            return false;
        }

        public static int GetNestingDepth(this TreeViewItemBase item)
        {
            // A root has depth 0, and a grandchild of the root has depth 2.
            var depth   = 0;
            var current = item;

            while (current.Parent != null)
            {
                current =  current.Parent;
                depth++;
            }

            return depth;
        }
    }
}
