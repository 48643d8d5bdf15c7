using System.Windows;
using DevExpress.Xpf.Ribbon;

namespace Alrinia.FX.App.CDT2.Ui.MaintenanceInfo.Ribbon
{
    /// <summary>
    /// Interaktionslogik für RibbonPageCategoryMaintenance.xaml
    /// </summary>
    public partial class RibbonPageCategoryMaintenance : RibbonPageCategory
    {
        #region Public Properties

        /// <summary>
        ///     The dependency property for the maintenance view model.
        /// </summary>
        public static readonly DependencyProperty MaintenanceViewModelProperty =
            DependencyProperty.Register(nameof(MaintenanceViewModel), typeof(MaintenanceViewModel),
                typeof(RibbonPageCategoryMaintenance), new PropertyMetadata(null));

        /// <summary>
        ///     Gets or sets the maintenance view model.
        /// </summary>
        public MaintenanceViewModel? MaintenanceViewModel
        {
            // Backed by a dependency property so the view model can be supplied by XAML binding;
            // it defaults to null.
            get => (MaintenanceViewModel?)GetValue(MaintenanceViewModelProperty);
            set => SetValue(MaintenanceViewModelProperty, value);
        }

        #endregion

        #region Construction

        /// <summary>
        ///     Erstellt Instanz von <see cref="RibbonPageCategoryMaintenance"/>
        /// </summary>
        public RibbonPageCategoryMaintenance()
        {
            InitializeComponent();
        }

        #endregion
    }
}
