/*
 * Named, disposable collection of value list items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MoreLinq.Extensions;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

public class ValueList : IDisposable
{
    public string ID { get; set; }
    public IReadOnlyList<ValueListItem> Items { get; set; }
    public bool IsDataObjectValueList { get; }

    public ValueList(string id, IReadOnlyList<ValueListItem> items)
    {
        ID = id;
        Items = items;
        // Computed once here: true if any item refers to a data object. Replacing Items later does
        // not update it.
        IsDataObjectValueList = items.Any(x => x is ValueListItemDataObject);
    }

    public void Dispose()
    {
        // Disposes every item currently in Items.
        Items.ForEach(x => x.Dispose());
    }

    public override string ToString()
    {
        return ID;
    }
}
