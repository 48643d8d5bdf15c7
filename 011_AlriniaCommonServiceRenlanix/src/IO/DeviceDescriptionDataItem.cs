using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.IO
{
    /// <summary>
    /// One group of a device description: its data items.
    /// </summary>
    public class DeviceDescriptionDataItemGroup
    {
        public IReadOnlyList<DeviceDescriptionDataItem> DataItems { get; set; } = new List<DeviceDescriptionDataItem>();
    }

    /// <summary>
    /// One data item of a device description: the process data it stands for and its value as
    /// text.
    /// </summary>
    public class DeviceDescriptionDataItem
    {
        public ProcDataId ProcDataId { get; set; }

        public string Value { get; set; }
    }
}
