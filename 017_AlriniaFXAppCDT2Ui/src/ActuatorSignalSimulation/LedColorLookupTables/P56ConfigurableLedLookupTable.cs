/*
 * Builds the five colour tables for P56 devices. The class derives straight from
 * LedConfigurationLookupTables, so it has no seven-colour RGB list. Every table here is keyed 0 to
 * 2, so a value of 3 or more maps to black in GetColor.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Alrinia.FX.App.CDT2.Ui.RemoteControl;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation.LedColorLookupTables
{
    public class P56ConfigurableLedLookupTable : LedConfigurationLookupTables
    {
        public P56ConfigurableLedLookupTable()
        {
            // Wrapped by both slot 1 and slot 3, which therefore share one list and offer red,
            // blue and blue-violet.
            List<ColorValuePair> threeStateLbColors = new List<ColorValuePair>
            {
                new ColorValuePair(0, Colors.Red),
                new ColorValuePair(1, Colors.Blue),
                new ColorValuePair(2, Colors.BlueViolet)
            };
            // Slot 0 offers gold and two greens, slot 2 offers red, gold and orange, and slot 4
            // offers lime green, red and orange.
            LookupTables = new List<LedColorLookupTable>
            {
                new LedColorLookupTable(new List<ColorValuePair>
                {
                    new ColorValuePair(0, Colors.Gold),
                    new ColorValuePair(1, Colors.LimeGreen),
                    new ColorValuePair(2, Colors.YellowGreen)
                }),
                new LedColorLookupTable(threeStateLbColors),
                new LedColorLookupTable(new List<ColorValuePair>
                {
                    new ColorValuePair(0, Colors.Red),
                    new ColorValuePair(1, Colors.Gold),
                    new ColorValuePair(2, Colors.Orange)
                }),
                new LedColorLookupTable(threeStateLbColors),
                new LedColorLookupTable(new List<ColorValuePair>
                {
                    new ColorValuePair(0, Colors.LimeGreen),
                    new ColorValuePair(1, Colors.Red),
                    new ColorValuePair(2, Colors.Orange)
                })
            };
        }

        public override List<LedColorLookupTable> LookupTables { get; }
    }
}
