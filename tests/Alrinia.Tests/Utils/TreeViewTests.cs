using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Xunit;

namespace Alrinia.Tests.Utils
{
    public class TreeViewTests
    {
        [Fact]
        public void MoveReordersChildrenAndReportsNeighbours()
        {
            var root = new TreeViewItemBase();
            var items = Enumerable.Range(0, 5).Select(i => new TreeViewItemBase { Name = ((char)('A' + i)).ToString() }).ToList();
            items.ForEach(x => root.Children.AddWithChangeTracking(x));

            var result = root.Children.MoveWithChangeTracking(1, 3);

            Assert.Equal("ACDBE", string.Concat(root.Children.Select(x => x.Name)));
            Assert.Same(items[0], result.DraggedPreviousItem);
            Assert.Same(items[2], result.DraggedNextItem);
            Assert.Same(items[3], result.TargetPreviousItem);
            Assert.Same(items[4], result.TargetNextItem);
            Assert.Same(root, items[1].Parent);

            root.Children.RemoveWithChangeTracking(items[1]);
            Assert.Null(items[1].Parent);
        }

        [Fact]
        public void SelectingANodeExpandsItsParentAndAncestors()
        {
            var root = new TreeViewItemBase();
            var folder = new TreeViewItemBase();
            var leaf = new TreeViewItemBase();
            root.Children.Add(folder);
            folder.Children.Add(leaf);

            leaf.Select();

            Assert.True(leaf.IsSelected);
            Assert.True(folder.IsExpanded);
            Assert.True(root.IsExpanded);
            Assert.False(leaf.IsExpanded);
        }

        [Fact]
        public void ReplacingAChildMovesTheParentLink()
        {
            var root = new TreeViewItemBase();
            var old = new TreeViewItemBase();
            var replacement = new TreeViewItemBase();
            root.Children.Add(old);

            root.Children[0] = replacement;

            Assert.Same(root, replacement.Parent);
            Assert.Null(old.Parent);
        }
    }
}
