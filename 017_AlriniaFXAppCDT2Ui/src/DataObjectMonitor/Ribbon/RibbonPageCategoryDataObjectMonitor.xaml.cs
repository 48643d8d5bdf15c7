/*
 * Code-behind for a ribbon page category of the data object monitor. It exposes the monitor's view
 * model as a dependency property, so the markup can bind it and the category's controls can read
 * it.
 */
using DevExpress.Xpf.Ribbon;

namespace Alrinia.FX.App.CDT2.Ui.DataObjectMonitor.Ribbon
{
    /// <summary>
    /// Interaction logic for RibbonPageCategoryDataObjectMonitor.xaml
    /// </summary>
    public partial class RibbonPageCategoryDataObjectMonitor : RibbonPageCategory
    {
        #region Bindings

        /// <summary>
        /// Registered with a null default, so the category has no view model until one is set or
        /// bound.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DataObjectMonitorViewModelProperty =
            System.Windows.DependencyProperty.Register(nameof(DataObjectMonitorViewModel), typeof(DataObjectMonitorViewModel),
                typeof(RibbonPageCategoryDataObjectMonitor), new System.Windows.PropertyMetadata(default(DataObjectMonitorViewModel)));
        /// <summary>
        /// ViewModel for the data object monitor.
        /// </summary>
        public DataObjectMonitorViewModel DataObjectMonitorViewModel
        {
            get => (DataObjectMonitorViewModel) GetValue(DataObjectMonitorViewModelProperty);
            set => SetValue(DataObjectMonitorViewModelProperty, value);
        }
        #endregion

        public RibbonPageCategoryDataObjectMonitor()
        {
            InitializeComponent();
        }
    }
}
