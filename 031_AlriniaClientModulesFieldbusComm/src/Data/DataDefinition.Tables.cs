using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data
{
	public partial class DataDefinition
	{
		/// <summary>
		/// Parameters of the device, by their numeric id (identifiers with 'r'/'R' as second character).
		/// </summary>
		public Dictionary<uint, DataObject> Parameters { get; } = new Dictionary<uint, DataObject>();

		/// <summary>
		/// Process data entries of the device, by their numeric id.
		/// </summary>
		public Dictionary<uint, DataObject> Processdatas { get; } = new Dictionary<uint, DataObject>();

		/// <summary>
		/// Value lists shared by all data definitions, by value list id.
		/// </summary>
		public static Dictionary<uint, ValueList> ValueLists { get; } = new Dictionary<uint, ValueList>();
	}
}
