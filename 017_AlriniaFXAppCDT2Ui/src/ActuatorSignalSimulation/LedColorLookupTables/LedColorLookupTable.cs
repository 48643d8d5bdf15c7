/*
 * Maps numeric LED values to display colours through a list of ColorValuePair entries. The list
 * can start empty, can wrap a supplied list, or can grow through Add. Both lookups parse their
 * string argument to ushort before matching, so callers pass the raw parameter text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Alrinia.FX.App.CDT2.Ui.RemoteControl;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation.LedColorLookupTables
{
    public class LedColorLookupTable
    {
        public List<ColorValuePair> ColorValuePairs { get; }

        public LedColorLookupTable()
        {
            ColorValuePairs = new List<ColorValuePair>();
        }

        /// <summary>
        /// Stores the given list itself rather than a copy, so tables built from one list share it,
        /// and Add on any of them changes all of them.
        /// </summary>
        public LedColorLookupTable(List<ColorValuePair> colorValuePairs)
        {
            ColorValuePairs = colorValuePairs;
        }

        public void Add(ushort value, Color color)
        {
            ColorValuePairs.Add(new ColorValuePair(value, color));
        }

        public Color GetColor(string value)
        {
            // Convert.ToUInt16 throws on non-numeric text or values outside 0..65535, and gives 0
            // for a null string.
            ushort intValue = Convert.ToUInt16(value);
            // SingleOrDefault throws if two pairs carry the same value, so values must be unique
            // within one table.
            ColorValuePair colorValuePair = ColorValuePairs.SingleOrDefault(x => x.Value == intValue);
            if (colorValuePair == null)
            {
                // An unmatched value shows as black, e.g. "7" against a table keyed 0 to 6.
                return Color.FromRgb(0, 0, 0);
            }

            return colorValuePair.Color;
        }

        public ColorValuePair GetColorValuePair(string value)
        {
            ushort intValue = Convert.ToUInt16(value);
            ColorValuePair colorValuePair = ColorValuePairs.SingleOrDefault(x => x.Value == intValue);
            if (colorValuePair == null)
            {
                // Unlike GetColor, an unmatched value gives null here, so callers must check for
                // it.
                return null;
            }

            return colorValuePair;
        }
    }
}
