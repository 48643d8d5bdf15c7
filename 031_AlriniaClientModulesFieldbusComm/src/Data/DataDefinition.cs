/*
 * Finds data objects by identifier, taking the table (parameters or process data) from the second
 * character and the key from the digits after the fourth, and resolves value-list items by value.
 */
using System.Linq;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data
{
	public partial class DataDefinition
	{
		public DataObject GetDataObject(string identifier)
		{
			if (string.IsNullOrEmpty(identifier) || identifier.Length < 5)
				return null;

			// Everything from index 4 on must parse as a uint, so a five-character identifier
			// ending in "7" looks up key 7.
			if (!uint.TryParse(identifier.Substring(4), out var id))
				return null;

			if ((IsParameter(identifier) ? Parameters : Processdatas).TryGetValue(id, out var param))
			{
				return param;
			}
			return null;
		}

		public static bool IsParameter(string identifier)
		{
			return !string.IsNullOrEmpty(identifier) && identifier.Length > 2 && (identifier[1] == 'r' || identifier[1] == 'R');
		}

		public static ValueListItem GetValueListItem(uint valueListId, uint itemValue)
		{
			// An item value of 0 always returns null, even if the list has such an item.
			if (itemValue == 0 || !ValueLists.TryGetValue(valueListId, out var list))
				return null;
			return list.Items.FirstOrDefault(x => x.Value == itemValue);
		}

		public static string GetValueListItemName(uint valueListId, uint itemValue)
		{
			var item = GetValueListItem(valueListId, itemValue);
			// A missing item gives an empty name, never null.
			if (item == null) return string.Empty;
			return item.Name;
		}
	}
}
