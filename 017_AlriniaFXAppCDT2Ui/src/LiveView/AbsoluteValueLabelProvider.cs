/*
 * Shows chart axis and cursor labels as the absolute value of a double in the current culture, so
 * -5 reads 5; a value that is not a double shows as 0.
 */
using System;
using System.Globalization;
using SciChart.Charting.Visuals.Axes.LabelProviders;

namespace Alrinia.FX.App.CDT2.Ui.LiveView;

public class AbsoluteValueLabelProvider : NumericLabelProvider
{
    public override string FormatLabel(IComparable dataValue)
    {
        return Math.Abs(dataValue as double? ?? 0).ToString(CultureInfo.CurrentCulture);
    }

    public override string FormatCursorLabel(IComparable dataValue)
    {
        return Math.Abs(dataValue as double? ?? 0).ToString(CultureInfo.CurrentCulture);
    }
}
