using System.Collections.Generic;

namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models
{
    /// <summary>
    /// A list of serial numbers with their plant data, as exported to and imported from CSV.
    /// </summary>
    public class SerialNumberList
    {
        public List<SerialNumberListItem> SerialNumberListItems { get; } = new List<SerialNumberListItem>();
    }
}
