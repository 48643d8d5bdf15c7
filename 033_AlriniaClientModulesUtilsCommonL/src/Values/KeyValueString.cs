namespace Alrinia.Client.Modules.Utils.Common.Logic.Values;

/// <summary>
/// Kapselt ein Schlüssel-Wert-Paar zum Anzeigen in einer Doppelspalte wie z.B. für die Anzeige von Messwerten.
/// </summary>
public class KeyValueString
    {
    public string Key { get; set; }

    public string Value { get; set; }

    public KeyValueString ()
    {
    }

    /// <summary>
    /// Stores both strings as given. Null is accepted, and nothing is trimmed or checked.
    /// </summary>
    public KeyValueString (string key, string value)
    {
        this.Key = key;
        this.Value = value;
    }
}
