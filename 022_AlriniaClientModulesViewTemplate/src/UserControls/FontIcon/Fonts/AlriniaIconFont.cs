using System.Collections.Generic;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.FontIcon.Fonts
{
    /// <summary>
    /// Path data of the icon font, by icon name (the glyph outlines as geometry mini-language).
    /// The glyph art is not part of the sources; icons not listed here leave FontIcon blank.
    /// </summary>
    public static class AlriniaIconFont
    {
        public static readonly Dictionary<string, string> Geometries = new Dictionary<string, string>();
    }
}
