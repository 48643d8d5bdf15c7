/*
 * Pairs a ValueList with one selection wrapper per item, created in the same order at
 * construction; ToString shows the list ID and the first selected item, or "-" when none is
 * selected.
 */
#nullable enable

using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

public class SelectableValueList
{
    public ValueList ValueList { get; }
    public IReadOnlyList<SelectableValueListItem> SelectableItems { get; set; }

    public SelectableValueList(ValueList valueList)
    {
        ValueList = valueList;
        SelectableItems = new List<SelectableValueListItem>(valueList.Items.Select(x => new SelectableValueListItem(x)));
    }

    public override string ToString()
    {
        return $"{ValueList}: {SelectableItems.FirstOrDefault(x => x.IsSelected)?.ToString() ?? "-"}";
    }
}
