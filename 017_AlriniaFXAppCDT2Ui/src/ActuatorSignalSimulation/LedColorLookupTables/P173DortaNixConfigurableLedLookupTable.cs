/*
 * Builds the five colour tables for the DortaNix P173 setup. Slot 0 keeps the seven-colour
 * RgbLedColors list, and the other slots alternate between two three-entry lists.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Alrinia.FX.App.CDT2.Ui.RemoteControl;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation.LedColorLookupTables
{
    public class P173DortaNixConfigurableLedLookupTable : P173ConfigurableLedLookupTable
    {
        public P173DortaNixConfigurableLedLookupTable()
        {
            // Keyed 0, 1 and 3 with no entry for 2, so a value of 2 gives black from GetColor and
            // null from GetColorValuePair.
            List<ColorValuePair> twoStateLbColors = new List<ColorValuePair>
            {
                new ColorValuePair(0, Colors.Blue),
                new ColorValuePair(1, Colors.Gold),
                new ColorValuePair(3, Colors.Red)
            };

            // Slots 2 and 4 wrap this one list, and slots 1 and 3 wrap twoStateLbColors, so each
            // pair shares one list instance.
            List<ColorValuePair> twoStateWbColors = new List<ColorValuePair>
            {
                new ColorValuePair(0, Colors.Red),
                new ColorValuePair(1, Colors.Blue),
                new ColorValuePair(2, Colors.Magenta)
            };
            // Only light 1 keeps the full seven colours; the other slots follow the index order of
            // LedParametersP173DortaNix.
            LookupTables = new List<LedColorLookupTable>
            {
                new LedColorLookupTable(RgbLedColors),
                new LedColorLookupTable(twoStateLbColors),
                new LedColorLookupTable(twoStateWbColors),
                new LedColorLookupTable(twoStateLbColors),
                new LedColorLookupTable(twoStateWbColors)
            };
        }

        public override List<LedColorLookupTable> LookupTables { get; }
    }
}
