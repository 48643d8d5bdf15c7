// Stand-in for DevExpress.Xpf.Core theming: a registry of named themes and the global theme choice.
using System;
using System.Collections.Generic;

namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// Process-wide switches of the DevExpress controls.
    /// </summary>
    public static class CompatibilitySettings
    {
        public static bool UseLightweightBarItems { get; set; } = true;
    }

    /// <summary>
    /// A named theme, kept in a registry so a theme can be chosen by name.
    /// </summary>
    public class Theme
    {
        private static readonly Dictionary<string, Theme> Registered = new(StringComparer.Ordinal);

        public Theme(string name, string fullName, string category)
        {
            Name = name;
            FullName = fullName;
            Category = category;
        }

        public string Name { get; }

        public string FullName { get; }

        public string Category { get; }

        /// <summary>
        /// Assembly holding the theme's resources.
        /// </summary>
        public string AssemblyName { get; set; }

        /// <summary>
        /// Adds the theme to the registry; a theme of the same name is replaced.
        /// </summary>
        public static void RegisterTheme(Theme theme)
        {
            if (theme == null)
            {
                throw new ArgumentNullException(nameof(theme));
            }

            lock (Registered)
            {
                Registered[theme.Name] = theme;
            }
        }
    }

    /// <summary>
    /// The theme all DevExpress controls of the application use.
    /// </summary>
    public static class GlobalTheme
    {
        public static string ThemeName { get; set; }

        public static string DevExpressThemeName { get; set; }
    }
}
