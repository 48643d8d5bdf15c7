/*
 * Maps each plot type to its CommonMedia brush, in either a semi-transparent or an opaque variant.
 * Both switches cover the same five members and must be changed together.
 */
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

public static class PlotTypesExtensions
{
    /// <summary>
    /// Any other plot type value gets the gray default brush instead of an exception.
    /// </summary>
    public static Brush GetTransparentBrush(this PlotTypes value)
    {
        switch (value)
        {
            case PlotTypes.Parameter:
                return CommonMedia.ParamterBrushTrans;
            case PlotTypes.Unlocks:
                return CommonMedia.UnlockBrushTrans;
            case PlotTypes.System:
                return CommonMedia.SystemBrushTrans;
            case PlotTypes.Simulation:
                return CommonMedia.SimulateBrushTrans;
            case PlotTypes.LastEvent:
                return CommonMedia.LastEventBrushTrans;                
            default:
                return CommonMedia.DefaultBrushTrans;
        }
    }

    /// <summary>
    /// Returns the shared static instances, so a caller that modifies a returned brush changes it
    /// for every other user.
    /// </summary>
    public static Brush GetBrush(this PlotTypes value)
    {
        switch (value)
        {
            case PlotTypes.Parameter:
                return CommonMedia.ParamterBrush;
            case PlotTypes.Unlocks:
                return CommonMedia.UnlockBrush;
            case PlotTypes.System:
                return CommonMedia.SystemBrush;
            case PlotTypes.Simulation:
                return CommonMedia.SimulateBrush;
            case PlotTypes.LastEvent:
                return CommonMedia.LastEventBrush;
            default:
                return CommonMedia.DefaultBrush;
        }
    }
}
