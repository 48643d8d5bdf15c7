/*
 * Adds a lookup to any IDictionary that returns the stored value, or the given default when the
 * key is absent.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper
{
    public static class DictionaryExtension
    {
        public static TV GetValue<TK, TV>(this IDictionary<TK, TV> dict, TK key, TV defaultValue = default(TV))
        {
            return dict.TryGetValue(key, out var item) ? item : defaultValue;
        }
    }
}
