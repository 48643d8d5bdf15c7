/*
 * Theme choices, with None as the zero default value of the enum.
 */
namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Theme;

public enum ThemeType
    {
        None,
        ALRINIA,
        PRIDATRA,
        PRISANIA
    }
