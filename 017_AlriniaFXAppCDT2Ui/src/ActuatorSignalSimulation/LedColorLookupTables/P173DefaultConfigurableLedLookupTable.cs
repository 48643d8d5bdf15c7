/*
 * Builds the five colour tables for the default P173 setup. Slots 0, 1 and 3 wrap the seven-colour
 * RgbLedColors list, slot 2 offers red, gold and orange, and slot 4 offers gold and two greens,
 * each keyed 0 to 2.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Alrinia.FX.App.CDT2.Ui.RemoteControl;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation.LedColorLookupTables
{
    public class P173DefaultConfigurableLedLookupTable : P173ConfigurableLedLookupTable
    {
        public P173DefaultConfigurableLedLookupTable()
        {
            // The three RgbLedColors slots all wrap the same list object, so adding a colour
            // through one of them changes all three.
            LookupTables = new List<LedColorLookupTable>
            {
                new LedColorLookupTable(RgbLedColors),
                new LedColorLookupTable(RgbLedColors),
                new LedColorLookupTable(new List<ColorValuePair>
                {
                    new ColorValuePair(0, Colors.Red),
                    new ColorValuePair(1, Colors.Gold),
                    new ColorValuePair(2, Colors.Orange)
                }),
                new LedColorLookupTable(RgbLedColors),
                new LedColorLookupTable(new List<ColorValuePair>
                {
                    new ColorValuePair(0, Colors.Gold),
                    new ColorValuePair(1, Colors.LimeGreen),
                    new ColorValuePair(2, Colors.YellowGreen)
                })
            };
        }

        /// <summary>
        /// Getter-only, so only the constructor can assign it, though callers can still change the
        /// list's contents.
        /// </summary>
        public override List<LedColorLookupTable> LookupTables { get; }
    }
}
