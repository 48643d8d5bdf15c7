/*
 * Supplies the Prisania brand's splash image and colour values for the ThemeColors members,
 * parsing the blue scale from hex strings and building the foregrounds and accents from ARGB
 * bytes. The role colours at the end read the scale members, so they follow any change to the
 * scale. Each getter builds its Color again on each read.
 */
using System.Windows.Media;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Theme
{
    /// <summary>
    /// Prisania brand theme: its own splash image and a blue scale given as hex strings.
    /// </summary>
    public class ThemeColorsPrisania : ThemeColors
    {
        #region splash screen

        public override ImageSource SplashScreenImage => Drawings.SplashScreenImagePrisania;

        #endregion

        #region colors

        //***** Blue Colors

        public override Color Blue900Color => (Color)ColorConverter.ConvertFromString("#FF001927");
        /// <summary>
        /// ColorConverter.ConvertFromString returns object, hence the cast, and it parses the
        /// string again on every read; a string that cannot be parsed fails when the property is
        /// read, not when the class loads.
        /// </summary>
        public override Color Blue800Color => (Color)ColorConverter.ConvertFromString("#FF00324E");
        /// <summary>
        /// Alpha 229 makes the text on the two darkest selection shades white at about 90 percent
        /// opacity.
        /// </summary>
        public override Color Blue800ColorForeground => Color.FromArgb(229, 255, 255, 255);
        public override Color Blue700Color => (Color)ColorConverter.ConvertFromString("#FF004B76");
        public override Color Blue700ColorForeground => Color.FromArgb(229, 255, 255, 255);
        public override Color Blue600Color => (Color)ColorConverter.ConvertFromString("#FF00649D");
        /// <summary>
        /// The string reads as #AARRGGBB, so "#FF007DC4" gives alpha 255, red 0, green 125 and blue
        /// 196, the colour reused below for the company and selected roles.
        /// </summary>
        public override Color Blue500Color => (Color)ColorConverter.ConvertFromString("#FF007DC4");
        public override Color Blue500ColorForeground => Color.FromArgb(255, 255, 255, 255);
        public override Color Blue400Color => (Color)ColorConverter.ConvertFromString("#FF04A4FF");
        public override Color Blue300Color => (Color)ColorConverter.ConvertFromString("#FF43BBFF");
        public override Color Blue200Color => (Color)ColorConverter.ConvertFromString("#FF81D1FF");
        public override Color Blue100Color => (Color)ColorConverter.ConvertFromString("#FFC0E8FF");
        public override Color Blue50Color => (Color)ColorConverter.ConvertFromString("#FFE0F4FF");
        public override Color Blue30Color => (Color)ColorConverter.ConvertFromString("#FFECF8FF");
        public override Color Blue15Color => (Color)ColorConverter.ConvertFromString("#FFF6FCFF");

        /// <summary>
        /// The accent colours are built from bytes and not from hex strings.
        /// </summary>
        public override Color RedColor => Color.FromArgb(255, 185, 1, 48);
        public override Color OrangeColor => Color.FromArgb(255, 228, 78, 0);
        public override Color SilverColor => Color.FromArgb(255, 218, 227, 219);
        public override Color YellowColor => Color.FromArgb(255, 255, 230, 0);

        #endregion

        #region theme colors

        /// <summary>
        /// CompanyColor and SelectedBackgroundColor both return Blue500Color, and the inactive
        /// selection uses the darker 800 pair.
        /// </summary>
        public override Color CompanyColor => Blue500Color;
        public override Color SelectedBackgroundColor => Blue500Color;
        public override Color SelectedForegroundColor => Blue500ColorForeground;
        public override Color InactiveSelectedBackgroundColor => Blue800Color;
        public override Color InactiveSelectedForegroundColor => Blue800ColorForeground;
        public override Color DialogBackgroundColor => Blue50Color;
        public override Color ErrorColor => RedColor;

        #endregion
    }


}
