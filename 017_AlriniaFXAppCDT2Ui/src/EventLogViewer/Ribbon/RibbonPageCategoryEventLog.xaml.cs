/*
 * Ribbon page category for the event log viewer that exposes the viewer's view model as a
 * dependency property, so the ribbon's XAML can bind its items to it.
 */
using System.Windows;
using DevExpress.Xpf.Ribbon;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Ribbon;

public partial class RibbonPageCategoryEventLog : RibbonPageCategory
{
    /// <summary>
    /// Registered without metadata, so the value defaults to null and there is no change callback;
    /// the CLR property below only wraps GetValue and SetValue.
    /// </summary>
    public static readonly DependencyProperty EventLogViewerViewModelProperty = DependencyProperty.Register("EventLogViewerViewModel",
                                                                                                             typeof(Main.EventLogViewerViewModel),
                                                                                                             typeof(RibbonPageCategoryEventLog));

    public Main.EventLogViewerViewModel EventLogViewerViewModel
    {
        get => (Main.EventLogViewerViewModel)GetValue(EventLogViewerViewModelProperty);
        set => SetValue(EventLogViewerViewModelProperty, value);
    }

    public RibbonPageCategoryEventLog() => InitializeComponent();
}
