/*
 * Central palette for the event log viewer. Each plot category has a semi-transparent brush (alpha
 * 150 of 255) and an opaque twin built from the same RGB values. Fixed brushes and colors also
 * cover the data series states and the chart background and text. Static initializers run in
 * declaration order, so each opaque brush reads its transparent twin after that twin exists.
 * Moving an opaque field above its twin would call ExtractColor on null during type
 * initialization.
 */
using System.Windows.Media;
using SciChart.Core.Extensions;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

public static class CommonMedia
{
    public static Brush SimulateBrushTrans = new SolidColorBrush(Color.FromArgb(150, 107, 0, 255));
    public static Brush UnlockBrushTrans = new SolidColorBrush(Color.FromArgb(150, 255, 0, 255));
    public static Brush ParamterBrushTrans = new SolidColorBrush(Color.FromArgb(150, 0, 200, 00));
    public static Brush SystemBrushTrans = new SolidColorBrush(Color.FromArgb(150, 255, 180, 00));
    public static Brush LastEventBrushTrans = new SolidColorBrush(Color.FromArgb(150, 200, 20, 00));
    public static Brush DefaultBrushTrans = new SolidColorBrush(Color.FromArgb(150, 200, 200, 200));

    /// <summary>
    /// Worked example: SimulateBrushTrans is (150, 107, 0, 255), so SimulateBrush becomes (255,
    /// 107, 0, 255), the same hue fully opaque.
    /// </summary>
    public static Brush SimulateBrush =
        new SolidColorBrush(Color.FromArgb(255, SimulateBrushTrans.ExtractColor().R,
                                              SimulateBrushTrans.ExtractColor().G,
                                              SimulateBrushTrans.ExtractColor().B));

    /// <summary>
    /// Same pattern as SimulateBrush, so changing a transparent brush's RGB also changes its opaque
    /// twin.
    /// </summary>
    public static Brush UnlockBrush =
        new SolidColorBrush(Color.FromArgb(255, UnlockBrushTrans.ExtractColor().R,
                                              UnlockBrushTrans.ExtractColor().G,
                                              UnlockBrushTrans.ExtractColor().B));

    public static Brush ParamterBrush =
        new SolidColorBrush(Color.FromArgb(255, ParamterBrushTrans.ExtractColor().R,
                                               ParamterBrushTrans.ExtractColor().G,
                                               ParamterBrushTrans.ExtractColor().B));

    public static Brush SystemBrush =
        new SolidColorBrush(Color.FromArgb(255, SystemBrushTrans.ExtractColor().R,
                             SystemBrushTrans.ExtractColor().G,
                             SystemBrushTrans.ExtractColor().B));

    public static Brush LastEventBrush =
        new SolidColorBrush(Color.FromArgb(255, LastEventBrushTrans.ExtractColor().R,
                                                LastEventBrushTrans.ExtractColor().G,
                                                LastEventBrushTrans.ExtractColor().B));

    public static Brush DefaultBrush =
        new SolidColorBrush(Color.FromArgb(255, DefaultBrushTrans.ExtractColor().R,
                                                DefaultBrushTrans.ExtractColor().G,
                                                DefaultBrushTrans.ExtractColor().B));

    /// <summary>
    /// Series background fill for each data state, paired with the stroke color of the same suffix
    /// below.
    /// </summary>
    public static Brush DataSeriesBackgroundBrushReal = new SolidColorBrush(Color.FromArgb(255, 51, 118, 229));
    public static Brush DataSeriesBackgroundBrushFuzy = new SolidColorBrush(Colors.DarkGray);
    public static Brush DataSeriesBackgroundBrushBadStatus = new SolidColorBrush(Colors.Red);


    public static Color DataSeriesStrokeColorReal = Colors.RoyalBlue;
    /// <summary>
    /// A transparent stroke leaves Fuzy series with no visible outline.
    /// </summary>
    public static Color DataSeriesStrokeColorFuzy = Colors.Transparent;
    public static Color DataSeriesStrokeColorBadStatus = Colors.DarkRed;

    public static Brush ChartBackgroundBrush = Brushes.WhiteSmoke;
    public static Brush ChartFontBrush = Brushes.Black;

    /// <summary>
    /// Color forms of the chart brushes, for APIs that take a Color rather than a Brush; they match
    /// the brushes only because they are derived from them here.
    /// </summary>
    public static Color ChartBackgroundColor = ChartBackgroundBrush.ExtractColor();
    public static Color ChartFontColor = ChartFontBrush.ExtractColor();
}
