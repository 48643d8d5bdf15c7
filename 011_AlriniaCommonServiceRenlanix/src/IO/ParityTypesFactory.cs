/*
 * Builds a fresh list pairing each of the five System.IO.Ports Parity values with its enum name as
 * display text, in the order None, Odd, Even, Mark, Space.
 */
using System.IO.Ports;
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Common.Service.Renlanix.IO.COM;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public static class ParityTypesFactory
    {
        /// <summary>
        /// Each call returns a new list, so callers may modify their copy freely.
        /// </summary>
        public static IList<ValueDisplayItem<Parity>> Create()
        {
            return new List<ValueDisplayItem<Parity>>
            {
                new ValueDisplayItem<Parity>(Parity.None, nameof(Parity.None)),
                new ValueDisplayItem<Parity>(Parity.Odd, nameof(Parity.Odd)),
                new ValueDisplayItem<Parity>(Parity.Even, nameof(Parity.Even)),
                new ValueDisplayItem<Parity>(Parity.Mark, nameof(Parity.Mark)),
                new ValueDisplayItem<Parity>(Parity.Space, nameof(Parity.Space))
            };
        }
    }
}
