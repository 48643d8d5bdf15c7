/*
 * Plain holder that keeps an order next to its number object and a time stamp; it has no logic and
 * no checks.
 */
using System;

using Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models;
using Alrinia.Common.DeviceWebData.Provider.Models;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Models
{
    public class CachedOrder
    {
        public DeviceWebDataOrder Order { get; set; }
        public NumberObject NumberObject { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
