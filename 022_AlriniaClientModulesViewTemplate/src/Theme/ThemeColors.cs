using System;
using System.Windows.Media;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Theme
{
    /// <summary>
    /// Colour set of the active brand theme. Each theme overrides the colours; the brushes are built
    /// from them. Init picks the theme; until then the Prisania set is used.
    /// </summary>
    public abstract class ThemeColors
    {
        private static ThemeColors _instance;

        public static ThemeColors Instance => _instance ??= new ThemeColorsPrisania();

        /// <summary>
        /// Selects the colour set for the theme; a theme without its own set keeps the Prisania set.
        /// </summary>
        public static void Init(ThemeType themeType)
        {
            _instance = themeType switch
            {
                ThemeType.PRIDATRA => new ThemeColorsPridatra(),
                ThemeType.PRISANIA => new ThemeColorsPrisania(),
                _ => new ThemeColorsPrisania()
            };
        }

        #region splash screen

        public abstract ImageSource SplashScreenImage { get; }

        #endregion

        #region colors

        public abstract Color Blue900Color { get; }
        public abstract Color Blue800Color { get; }
        public abstract Color Blue800ColorForeground { get; }
        public abstract Color Blue700Color { get; }
        public abstract Color Blue700ColorForeground { get; }
        public abstract Color Blue600Color { get; }
        public abstract Color Blue500Color { get; }
        public abstract Color Blue500ColorForeground { get; }
        public abstract Color Blue400Color { get; }
        public abstract Color Blue300Color { get; }
        public abstract Color Blue200Color { get; }
        public abstract Color Blue100Color { get; }
        public abstract Color Blue50Color { get; }
        public abstract Color Blue30Color { get; }
        public abstract Color Blue15Color { get; }

        public abstract Color RedColor { get; }
        public abstract Color OrangeColor { get; }
        public abstract Color SilverColor { get; }
        public abstract Color YellowColor { get; }

        #endregion

        #region theme colors

        public abstract Color CompanyColor { get; }
        public abstract Color SelectedBackgroundColor { get; }
        public abstract Color SelectedForegroundColor { get; }
        public abstract Color InactiveSelectedBackgroundColor { get; }
        public abstract Color InactiveSelectedForegroundColor { get; }
        public abstract Color DialogBackgroundColor { get; }
        public abstract Color ErrorColor { get; }

        #endregion

        #region brushes

        public SolidColorBrush CompanyBrush => Frozen(CompanyColor);
        public SolidColorBrush SelectedBackgroundBrush => Frozen(SelectedBackgroundColor);
        public SolidColorBrush SelectedForegroundBrush => Frozen(SelectedForegroundColor);
        public SolidColorBrush InactiveSelectedBackgroundBrush => Frozen(InactiveSelectedBackgroundColor);
        public SolidColorBrush InactiveSelectedForegroundBrush => Frozen(InactiveSelectedForegroundColor);
        public SolidColorBrush DialogBackgroundBrush => Frozen(DialogBackgroundColor);
        public SolidColorBrush ErrorBrush => Frozen(ErrorColor);

        private static SolidColorBrush Frozen(Color color)
        {
            var brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }

        #endregion
    }
}
