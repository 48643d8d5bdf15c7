/*
 * Builds a new list of the five supported baud rates in ascending order, from 9600 to 115200. Each
 * rate is paired with its number as display text.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Common.Service.Renlanix.IO.COM;
using System.Collections.Generic;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public static class BaudRateTypesFactory
    {
        public static IList<ValueDisplayItem<BaudRate>> Create()
        {
            // Every call builds a new list, so a caller can change its copy without affecting any
            // other caller.
            return new List<ValueDisplayItem<BaudRate>>
            {
                new ValueDisplayItem<BaudRate>(BaudRate.BaudRate9600, "9600"),
                new ValueDisplayItem<BaudRate>(BaudRate.BaudRate19200, "19200"),
                new ValueDisplayItem<BaudRate>(BaudRate.BaudRate38400, "38400"),
                new ValueDisplayItem<BaudRate>(BaudRate.BaudRate57600, "57600"),
                new ValueDisplayItem<BaudRate>(BaudRate.BaudRate115200, "115200"),
            };
        }
    }
}
