/*
 * Helpers for flat lists of tree view items. They look up neighbours by index, flatten items
 * together with their children, and add, insert, move and remove items through the collection's
 * AddEx, InsertEx and RemoveEx calls. Each of these operations records the neighbours around the
 * change in an ImpactedTreeViewItems. The Dragged values are read before the list changes and
 * describe the gap an item leaves. The Target values describe where it lands. Lookups use IndexOf,
 * so they find the first occurrence of an item.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.TreeView;

using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;

/// <summary>
/// Betroffene TreeViewItems vor einer Veränderung.
/// </summary>
public class ImpactedTreeViewItems
{
    public TreeViewItemBase? DraggedItem { get; set; }

    public TreeViewItemBase? DraggedPreviousItem { get; set; }

    public TreeViewItemBase? DraggedNextItem { get; set; }

    public TreeViewItemBase? TargetPreviousItem { get; set; }

    public TreeViewItemBase? TargetNextItem { get; set; }
}

// ReSharper disable once InconsistentNaming
public static class TreeViewExtensions
{
    /// <summary>
    /// Returns the item at index minus one. It returns null for a null or empty list, for the first
    /// item, and for an item not in the list, because IndexOf gives -1.
    /// </summary>
    public static TreeViewItemBase? GetPreviousItem(this IList<TreeViewItemBase>? list, TreeViewItemBase item)
    {
        if (list == null || !list.Any()) return null;

        var index = list.IndexOf(item);
        return index > 0 ? list[--index] : null;
    }

    public static TreeViewItemBase? GetNextItem(this IList<TreeViewItemBase>? list, TreeViewItemBase item)
    {
        if (list == null || !list.Any()) return null;

        var index = list.IndexOf(item);
        return index < list.Count - 1 ? list[++index] : null;
    }

    public static IList<TreeViewItemBase> GetAllTreeViewItems(this IList<TreeViewItemBase>? list)
    {
        var tmpList = new List<TreeViewItemBase>();

        if (list == null || !list.Any()) return tmpList;

        foreach (var item in list)
        {
            tmpList.Add(item);
            // Each item is followed by what GetAllChildren(false) returns for it, before the next
            // item in the list.
            tmpList.AddRange(item.GetAllChildren(false));
        }

        return tmpList;
    }

    public static ImpactedTreeViewItems MoveWithChangeTracking(this ObservableCollectionEx<TreeViewItemBase> list, int oldIndex, int newIndex)
    {
        var result = new ImpactedTreeViewItems
            {
                DraggedPreviousItem = list.GetPreviousItem(list[oldIndex]),
                DraggedNextItem = list.GetNextItem(list[oldIndex])
            };
        var item = list[oldIndex];
        var oldParent = item.Parent;

        // Inserting before removing needs an index correction. Moving forward, the copy goes one
        // past newIndex because the original still sits in front of it; moving back, the original
        // shifts one place right. Example [A,B,C,D,E], 1 to 3: inserting B at 4 gives
        // [A,B,C,D,B,E], and removing at 1 gives [A,C,D,B,E].
        var internalNewIndex = newIndex;
        var internalOldIndex = oldIndex;
        if (oldIndex < newIndex)
        {
            internalNewIndex++;
        }
        else
        {
            internalOldIndex++;
        } 
        
        list.InsertEx(internalNewIndex, item);
        list.RemoveEx(internalOldIndex);

        // Parent is captured before and written back after, so the item ends with its earlier
        // parent whatever the insert and remove did to it.
        item.Parent = oldParent;

        result.TargetPreviousItem = list.GetPreviousItem(list[newIndex]);
        result.TargetNextItem = list.GetNextItem(list[newIndex]);
        return result;
    }

    public static ImpactedTreeViewItems RemoveWithChangeTracking(this ObservableCollectionEx<TreeViewItemBase> list, TreeViewItemBase item)
    {
        var result = new ImpactedTreeViewItems();
            {
                result.DraggedPreviousItem = list.GetPreviousItem(item);
                result.DraggedNextItem = list.GetNextItem(item);
            }
        list.RemoveEx(item);

        return result;
    }

    public static TreeViewItemBase? AddWithChangeTracking(this ObservableCollectionEx<TreeViewItemBase> list, TreeViewItemBase item)
    {
        list.AddEx(item);

        return list.GetPreviousItem(item);
    }

    public static ImpactedTreeViewItems InsertWithChangeTracking(this ObservableCollectionEx<TreeViewItemBase> list, int index, TreeViewItemBase item)
    {
        var result = new ImpactedTreeViewItems();

        // The previous target neighbour is the item before the one now at index, since the new
        // item goes in front of it. An index at or past Count takes the last item, and a negative
        // index leaves it null. Example [A,B,C], index 1: previous is A, and after insertion next
        // is B.
        if (index >= 0 && index < list.Count)
        {
            result.TargetPreviousItem = list.GetPreviousItem(list[index]);
        }
        else if (index >= list.Count)
        {
            result.TargetPreviousItem = list.LastOrDefault();
        }

        list.InsertEx(index, item);

        result.TargetNextItem = list.GetNextItem(item);

        return result;
    }
}
