/*
 * A DevExpress ribbon page category for the process data monitor. It loads its XAML and exposes
 * the monitor's view model as a dependency property, so the XAML elements can bind to it.
 */
using System.Windows;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using DevExpress.Xpf.Ribbon;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Ribbon
{
    /// <summary>
    /// Interaction logic for RibbonPageCategoryProcessDataMonitor.xaml
    /// </summary>
    public partial class RibbonPageCategoryProcessDataMonitor : RibbonPageCategory
    {
        /// <summary>
        /// Registered with a null default, so bindings see no view model until one is assigned.
        /// </summary>
        public static readonly DependencyProperty ProcessDataMonitorViewModelProperty =
            DependencyProperty.Register(
                nameof(ProcessDataMonitorViewModel),
                typeof(ProcessDataMonitorViewModel),
                typeof(RibbonPageCategoryProcessDataMonitor),
                new PropertyMetadata(null)
            );

        public ProcessDataMonitorViewModel ProcessDataMonitorViewModel
        {
            get => (ProcessDataMonitorViewModel)GetValue(ProcessDataMonitorViewModelProperty);
            set => SetValue(ProcessDataMonitorViewModelProperty, value);
        }
        public RibbonPageCategoryProcessDataMonitor()
        {
            InitializeComponent();
        }
    }
}
