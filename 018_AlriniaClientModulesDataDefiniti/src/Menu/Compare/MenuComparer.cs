/*
 * Compares two menu trees and flags differences. Compare first clears IsHighlighted across both
 * trees. It then pairs items by Id, descends into matching folders, and collects data object pairs
 * whose values differ as strings, highlighting both items. CompareAndMark also highlights every
 * ancestor of those items. SyncIsExpanded works separately: it links folders with equal Ids so
 * they expand and collapse together until the returned disposable is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Compare
{
    public static class MenuComparer
    {
        public static List<ComparisonResult> CompareAndMark(
            MenuItemFolder master, 
            MenuItemFolder compare)
        {
            return MarkParents(Compare(master, compare));
        }
        public static List<ComparisonResult> Compare(
            MenuItemFolder master, 
            MenuItemFolder compare)
        {
            // Needed because CompareRecursive and MarkParents only ever set highlights to true.
            // Without this reset, flags from an earlier comparison would remain.
            UnmarkAll(master, compare);
            // The top level is filtered by ChildrenVisible, while deeper levels use
            // ActiveChildren.
            return CompareRecursive(master.ChildrenVisible.ToList(), compare.ChildrenVisible.ToList());
        }

        public static void UnmarkAll(
            MenuItemFolder master, 
            MenuItemFolder compare)
        {
            // The roots are included because MarkParents climbs to and highlights them.
            var completeList = new List<MenuItem> { master };
            completeList.AddRange(master.AllChildren);
            completeList.Add(compare);
            completeList.AddRange(compare.AllChildren);
            completeList.ForEach(x =>
            {
                x.IsHighlighted = false;
            });
        }

        public static IDisposable SyncIsExpanded(
            MenuItemFolder master, 
            MenuItemFolder compare)
        {
            // Both roots are added so their expansion is synchronized as well.
            var completeList = new List<MenuItemFolder>(master.AllActiveChildrenFolderVisible);
            completeList.AddRange(compare.AllActiveChildrenFolderVisible);
            completeList.Add(master);
            completeList.Add(compare);
            
            var compDisposable = new CompositeDisposable();
            completeList.ForEach(x =>
            {
                x.IsExpandedObs
                    .GetSubject("SyncIsExpanded")
                    .Subscribe(y =>
                    {
                        // The search spans both trees, so a folder's change is copied to its
                        // same-Id twin and to any duplicate Ids within its own tree.
                        completeList.Where(z => z.Id == x.Id).ToList()
                            .ForEach(xx =>
                            {
                                xx.IsExpanded = x.IsExpanded;
                            });
                    }).DisposeWith(compDisposable);
            });
            // Disposing this ends every subscription made above, stopping all synchronization at
            // once.
            return compDisposable;
        }

        private static List<ComparisonResult> MarkParents(List<ComparisonResult> list)
        {
            // Climbs the Parent chain, highlighting each ancestor, and stops at the root, whose
            // Parent is null.
            void MarkParentsInternal(MenuItem menuItem)
            {
                while (true)
                {
                    var menuItemFolder = menuItem.Parent;
                    if (menuItemFolder != null)
                    {
                        menuItemFolder.IsHighlighted = true;
                        menuItem = menuItemFolder;
                        continue;
                    }

                    break;
                }
            }

            foreach (var comparisonResult in list)
            {
                var master = comparisonResult.MasterItem;
                var compare = comparisonResult.CompareItem;
                MarkParentsInternal(master);
                MarkParentsInternal(compare);
            }

            return list;
        }

        private static List<ComparisonResult> CompareRecursive(
            IReadOnlyList<MenuItem> master, 
            IReadOnlyList<MenuItem> compare)
        {
            var compareResult = new List<ComparisonResult>();

            // Only master items drive the walk. Items present only in the compare list, or master
            // items without a same-Id match, produce no result.
            for (var i = 0; i < master.Count; i++)
            {
                var currentMasterItem = master[i];
                var currentCompareItem = compare
                    .FirstOrDefault(x => x.Id.Equals(currentMasterItem.Id));

                if (currentCompareItem != null && currentMasterItem.Id.Equals(currentCompareItem.Id))
                {
                    // A matched item in the compare tree must be the same kind as its master item.
                    // Otherwise the cast throws InvalidCastException.
                    if (currentMasterItem is MenuItemFolder folder)
                    {
                        compareResult.AddRange(CompareRecursive(
                            folder.ActiveChildren.ToList(), 
                            ((MenuItemFolder)currentCompareItem).ActiveChildren.ToList()));
                        continue;
                    }

                    if (currentMasterItem is MenuItemDataObject masterDataObject)
                    {
                        var compareDataObject = ((MenuItemDataObject)currentCompareItem);
                        var masterValue = masterDataObject.DataObject.ValueAbstract.GetValueAsString();
                        var compareValue = compareDataObject.DataObject.ValueAbstract.GetValueAsString();
                        // Values are compared by their string forms, so they count as equal only
                        // when the strings match exactly.
                        if (masterValue != compareValue)
                        {
                            masterDataObject.IsHighlighted = true;
                            compareDataObject.IsHighlighted = true;
                            compareResult.Add(new ComparisonResult(masterDataObject, compareDataObject));
                        }
                    }
                }
            }

            return compareResult;
        }
    }
}
