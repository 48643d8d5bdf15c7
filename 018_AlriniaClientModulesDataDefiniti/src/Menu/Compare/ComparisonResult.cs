/*
 * Holds one mismatch: the item from the master tree and its same-Id counterpart from the compare
 * tree.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Compare
{
    public class ComparisonResult
    {
        public MenuItem MasterItem { get; set; }
        public MenuItem CompareItem { get; set; }

        public ComparisonResult(MenuItem masterItem, MenuItem compareItem)
        {
            MasterItem = masterItem;
            CompareItem = compareItem;
        }
    }
}
