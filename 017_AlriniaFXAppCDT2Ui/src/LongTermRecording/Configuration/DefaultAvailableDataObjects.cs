/*
 * Holds a fixed list of 24 data object identifier strings, filled once in this order by the static
 * constructor, and hands it out through GetAllDataObjects.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration;

public static class DefaultAvailableDataObjects
{
    private static readonly List<string> DataObjects;

    /// <summary>
    /// Localizable(false) marks these identifier strings as not meant for translation.
    /// </summary>
    [Localizable(false)]
    static DefaultAvailableDataObjects()
    {
        DataObjects = new List<string>();

        DataObjects.Add("PZD_2");
        DataObjects.Add("PZD_4");
        DataObjects.Add("PZD_7");
        DataObjects.Add("PZD_112");
        DataObjects.Add("PZD_144");
        DataObjects.Add("PZD_258");
        DataObjects.Add("PZD_259");
        DataObjects.Add("PZD_264");
        DataObjects.Add("PZD_265");
        DataObjects.Add("PZD_375");
        DataObjects.Add("PZD_376");
        DataObjects.Add("PZD_401");
        DataObjects.Add("PZD_459");
        DataObjects.Add("PZD_460");
        DataObjects.Add("PZD_498");
        DataObjects.Add("PZD_499");
        DataObjects.Add("PZD_545");
        DataObjects.Add("PZD_709");
        DataObjects.Add("PZD_824");
        DataObjects.Add("PZD_943");
        DataObjects.Add("PZD_963");
        DataObjects.Add("PZD_964");
        DataObjects.Add("PZD_1032");
        DataObjects.Add("PZD_1033");
    }

    /// <summary>
    /// Returns the same list instance on every call, not a copy, so a caller that adds or removes
    /// entries changes what all later callers receive.
    /// </summary>
    public static IList<string> GetAllDataObjects()
    {
        return DataObjects;
    }
}
