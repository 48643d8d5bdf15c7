/*
 * Provides colour-scaling extension methods and a fixed list of palette colours. Lighten
 * multiplies each RGB channel by a coefficient and sets alpha from a 0 to 1 transparency value.
 * The one-argument overload takes that value from the colour's own alpha.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Helper
{
    public static class ColorHelper
    {
        /// <summary>
        /// Each channel is multiplied, then truncated to a byte. R=200 with coef 0.8 gives 160, so
        /// a coefficient below 1 darkens the colour. Transparency 0.5 gives alpha 127.
        /// </summary>
        public static Color Lighten(this Color color, double coef, double transparency)
        {
            return Color.FromArgb((byte)(transparency * 255), (byte)(color.R * coef), (byte)(color.G * coef), (byte)(color.B * coef));
        }

        /// <summary>
        /// Lighten with the colour's own alpha kept; coef defaults to 0.8.
        /// </summary>
        public static Color Lighten(this Color color, double coef = 0.8)
        {
            // Alpha 255 becomes 1.0 and maps back to 255, so an opaque colour stays opaque.
            return Lighten(color, coef, color.A / 255.0);
        }

        /// <summary>
        /// Returns a new list of 39 opaque colours on each call, so callers can change it freely.
        /// The first six are named full-intensity colours; the rest mix channel levels of 0, 64,
        /// 128, 192 and 255.
        /// </summary>
        public static List<Color> GetColorPalette()
        {
            var colors = new List<Color>();
            colors.Add(Colors.Red);
            colors.Add(Colors.Blue);
            colors.Add(Colors.Lime);
            colors.Add(Colors.Yellow);
            colors.Add(Colors.Fuchsia);
            colors.Add(Colors.Cyan);
            colors.Add(Color.FromRgb(255, 128, 0));
            colors.Add(Color.FromRgb(128, 0, 255));
            colors.Add(Color.FromRgb(0, 255, 128));
            colors.Add(Color.FromRgb(255, 0, 128));
            colors.Add(Color.FromRgb(0, 128, 255));
            colors.Add(Color.FromRgb(128, 255, 0));
            colors.Add(Color.FromRgb(192, 0, 0));
            colors.Add(Color.FromRgb(0, 0, 192));
            colors.Add(Color.FromRgb(0, 192, 0));
            colors.Add(Color.FromRgb(192, 192, 0));
            colors.Add(Color.FromRgb(192, 0, 192));
            colors.Add(Color.FromRgb(0, 192, 192));
            colors.Add(Color.FromRgb(192, 128, 0));
            colors.Add(Color.FromRgb(0, 128, 192));
            colors.Add(Color.FromRgb(0, 192, 128));
            colors.Add(Color.FromRgb(192, 0, 128));
            colors.Add(Color.FromRgb(128, 0, 192));
            colors.Add(Color.FromRgb(128, 192, 0));
            colors.Add(Color.FromRgb(255, 192, 128));
            colors.Add(Color.FromRgb(128, 255, 192));
            colors.Add(Color.FromRgb(192, 128, 255));
            colors.Add(Color.FromRgb(255, 128, 192));
            colors.Add(Color.FromRgb(192, 255, 128));
            colors.Add(Color.FromRgb(128, 192, 255));
            colors.Add(Color.FromRgb(255, 128, 128));
            colors.Add(Color.FromRgb(128, 128, 255));
            colors.Add(Color.FromRgb(128, 255, 128));
            colors.Add(Color.FromRgb(128, 64, 0));
            colors.Add(Color.FromRgb(64, 0, 128));
            colors.Add(Color.FromRgb(0, 128, 64));
            colors.Add(Color.FromRgb(128, 0, 64));
            colors.Add(Color.FromRgb(0, 64, 128));
            colors.Add(Color.FromRgb(64, 128, 0));

            return colors;
        }
    }
}
