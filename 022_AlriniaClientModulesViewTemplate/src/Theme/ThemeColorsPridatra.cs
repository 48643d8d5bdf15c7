/*
 * Supplies the Pridatra brand's values for every colour and image member overridden from
 * ThemeColors, building each colour from literal ARGB bytes. The raw scale feeds the role colours
 * in the last region, which read other members of this class rather than fixed values. Each getter
 * returns a newly built Color struct on each read, so nothing is cached or shared between callers.
 */
using System.Windows.Media;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Theme
{
    /// <summary>
    /// Pridatra brand theme: the same members as the Prisania theme, with colours given as ARGB
    /// bytes.
    /// </summary>
    public class ThemeColorsPridatra : ThemeColors
    {
        #region splash screen

        public override ImageSource SplashScreenImage => Drawings.SplashScreenImagePridatra;

        #endregion

        #region colors

        //***** Blue Colors

        public override Color Blue900Color => Color.FromArgb(255, 0, 0, 224);
        /// <summary>
        /// The first argument is alpha, so a 229 alpha on the 800 and 700 foregrounds gives white
        /// at about 90 percent opacity (229 / 255), while the 500 foreground further down is fully
        /// opaque.
        /// </summary>
        public override Color Blue800Color => Color.FromArgb(255, 0, 123, 227);
        public override Color Blue800ColorForeground => Color.FromArgb(229, 255, 255, 255);
        public override Color Blue700Color => Color.FromArgb(255, 0, 140, 231);
        public override Color Blue700ColorForeground => Color.FromArgb(229, 255, 255, 255);
        public override Color Blue600Color => Color.FromArgb(255, 0, 156, 234);
        public override Color Blue500Color => Color.FromArgb(255, 0, 173, 238);
        public override Color Blue500ColorForeground => Color.FromArgb(255, 255, 255, 255);
        /// <summary>
        /// The 400 to 50 shades mix Blue500 toward white by 20, 40, 60, 80 and 90 percent; for 400
        /// the red is 0 + 0.2 × 255 ≈ 51 and the blue is 238 + 0.2 × 17 ≈ 241.
        /// </summary>
        public override Color Blue400Color => Color.FromArgb(255, 51, 189, 241);
        public override Color Blue300Color => Color.FromArgb(255, 102, 205, 244);
        public override Color Blue200Color => Color.FromArgb(255, 153, 222, 248);
        public override Color Blue100Color => Color.FromArgb(255, 204, 238, 251);
        public override Color Blue50Color => Color.FromArgb(255, 229, 246, 253);
        /// <summary>
        /// Unlike the Prisania scale, the 30 and 15 shades here are darker than Blue50.
        /// </summary>
        public override Color Blue30Color => Color.FromArgb(255, 178, 212, 231);
        public override Color Blue15Color => Color.FromArgb(255, 217, 234, 243);

        /// <summary>
        /// The accent colours match the Prisania theme exactly, so only the blue scale and splash
        /// image differ.
        /// </summary>
        public override Color RedColor => Color.FromArgb(255, 185, 1, 48);
        public override Color OrangeColor => Color.FromArgb(255, 228, 78, 0);
        public override Color SilverColor => Color.FromArgb(255, 218, 227, 219);
        public override Color YellowColor => Color.FromArgb(255, 255, 230, 0);

        #endregion

        #region theme colors

        /// <summary>
        /// The role colours read the virtual scale members, so a subclass that overrides
        /// Blue500Color, Blue800Color or Blue50Color also changes these roles.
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
