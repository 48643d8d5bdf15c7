namespace Alrinia.Client.Modules.Utils.Common.Logic.XML;

using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Ordered key/value pairs of a configuration file; keys are unique and case-sensitive.
/// </summary>
public class KeyValueFile
{
    private readonly List<KeyValuePair<string, string>> _items = new List<KeyValuePair<string, string>>();

    public IReadOnlyList<KeyValuePair<string, string>> Items => _items;

    public bool TryGet(string key, out string value)
    {
        int index = IndexOf(key);
        value = index < 0 ? null : _items[index].Value;
        return index >= 0;
    }

    /// <summary>
    /// Replaces the value of an existing key in place, else appends the pair.
    /// </summary>
    public void AddOrReplace(string key, string value)
    {
        int index = IndexOf(key);
        var pair = new KeyValuePair<string, string>(key, value);
        if (index < 0)
        {
            _items.Add(pair);
        }
        else
        {
            _items[index] = pair;
        }
    }

    public string StringOrDefault(string key, string defaultValue) =>
        TryGet(key, out var value) ? value : defaultValue;

    /// <summary>
    /// The stored enum member name, or defaultValue when the key is missing or names no member.
    /// </summary>
    public T EnumOrDefault<T>(string key, T defaultValue, bool ignoreCase) where T : struct, Enum =>
        TryGet(key, out var value) && Enum.TryParse(value, ignoreCase, out T result) ? result : defaultValue;

    internal void Clear() => _items.Clear();

    private int IndexOf(string key) => _items.FindIndex(x => string.Equals(x.Key, key, StringComparison.Ordinal));
}
