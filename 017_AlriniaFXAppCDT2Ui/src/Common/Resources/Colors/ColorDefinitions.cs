/*
 * Shared colours and solid brushes for code that needs them outside XAML; each brush wraps the
 * colour defined just before it, and Primary500Color has the same components as AlriniaColor.
 */
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.Common.Resources.Colors
{
    #pragma warning disable S1192 // "string" literals should not be duplicated
    public class ColorDefinitions
    {
        /// <summary>
        /// Can use the constants declared further down because const values are fixed at compile
        /// time, unlike static readonly fields, whose declaration order matters.
        /// </summary>
        public static readonly Color AlriniaColor = Color.FromRgb(AlriniaColorR, AlriniaColorG, AlriniaColorB);

        public static readonly Brush AlriniaBrush = new SolidColorBrush(AlriniaColor);

        public static readonly Color Primary100Color = Color.FromRgb(204, 226, 239);

        public static readonly Brush Primary100Brush = new SolidColorBrush(Primary100Color);
        
        public static readonly Color Primary500Color = Color.FromRgb(0, 112, 176);
        
        public static readonly Brush Primary500Brush = new SolidColorBrush(Primary500Color);
        
        /// <summary>
        /// Alpha is not used in AlriniaColor; FromRgb is always opaque.
        /// </summary>
        public const byte AlriniaColorA = 255;
        public const byte AlriniaColorR = 0;
        public const byte AlriniaColorG = 112;
        public const byte AlriniaColorB = 176;
    }
}
