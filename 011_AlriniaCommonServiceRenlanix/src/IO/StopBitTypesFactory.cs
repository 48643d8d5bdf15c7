using System.IO.Ports;
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Common.Service.Renlanix.IO.COM;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public static class StopBitTypesFactory
    {
        /// <summary>
        /// Returns a new list of StopBits in a representation, that could be used for dropdown lists. 
        /// </summary>
        public static IList<ValueDisplayItem<StopBits>> Create()
        {
            // Display order is None, 1, 2, 1.5; the labels show the number of stop bits rather
            // than the enum names.
            return new List<ValueDisplayItem<StopBits>>
            {
                new ValueDisplayItem<StopBits>(StopBits.None, "None"),
                new ValueDisplayItem<StopBits>(StopBits.One, "1"),
                new ValueDisplayItem<StopBits>(StopBits.Two, "2"),
                new ValueDisplayItem<StopBits>(StopBits.OnePointFive, "1.5")
            };
        }
    }
}
