/*
 * Layout positions for the center area, with None as the zero default.
 */
namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center;

public enum ELayoutPosition
    {
        None,
        Left,
        Right,
        Bottom,
        CenterBottom
    }
