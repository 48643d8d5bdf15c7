/*
 * On a chart double-click, asks the LiveViewViewModel in the clicked element's DataContext to
 * reset the zoom instead of calling the base zoom-to-extents; any other DataContext makes the
 * double-click do nothing.
 */
using System.Windows;
using SciChart.Charting.ChartModifiers;

namespace Alrinia.FX.App.CDT2.Ui.LiveView;

public class CustomZoomExtentsModifier: ZoomExtentsModifier
{
    public CustomZoomExtentsModifier()
    {
        this.ExecuteOn = ExecuteOn.MouseDoubleClick;
    }

    public override void OnModifierDoubleClick(SciChart.Core.Utility.Mouse.ModifierMouseArgs e)
    {
        LiveViewViewModel viewModel = ((FrameworkElement)e.Source).DataContext as LiveViewViewModel;

        if (viewModel == null)
        {
            return;
        }

        viewModel.RaiseResetZoomPressed();
    }
}
