/*
 * Lets a LED show one of a fixed set of colors picked by numeric id, and clears the color when the
 * id is null or not in the list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Leds
{
    public class ConfigurableLedViewModel : LedBaseViewModel
    {
        private readonly List<ColorValuePair> _colors;

        public ConfigurableLedViewModel(List<ColorValuePair> colors)
        {
            _colors = colors;
            
        }

        /// <summary>
        /// A null id and an id with no matching pair both set Color to null; SingleOrDefault throws
        /// if two pairs share the same value.
        /// </summary>
        public void SetColor(ushort? colorId)
        {
            if (!colorId.HasValue)
            {
                Color = null;
                return;
            }


            var colorValuePair = _colors.SingleOrDefault(x => x.Value == colorId);
            if (colorValuePair == null)
            {
                Color = null;
            }
            else
            {
                Color = colorValuePair.Color;
            }
        }
    }
}
