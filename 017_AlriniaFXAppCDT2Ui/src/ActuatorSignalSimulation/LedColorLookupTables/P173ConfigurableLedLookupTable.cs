/*
 * Base for the P173 colour-table sets that gives subclasses a seven-colour list keyed 0 to 6. The
 * field initializer runs before any subclass constructor body, so subclasses can wrap the list
 * when they build their tables.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Alrinia.FX.App.CDT2.Ui.RemoteControl;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation.LedColorLookupTables
{
    public abstract class P173ConfigurableLedLookupTable : LedConfigurationLookupTables
    {
        protected List<ColorValuePair> RgbLedColors = new List<ColorValuePair>
        {
            new ColorValuePair(0, Colors.Blue),
            new ColorValuePair(1, Colors.LimeGreen),
            new ColorValuePair(2, Colors.Cyan),
            new ColorValuePair(3, Colors.Red),
            new ColorValuePair(4, Colors.Magenta),
            new ColorValuePair(5, Colors.Gold),
            new ColorValuePair(6, Colors.White)
        };
    }
}
