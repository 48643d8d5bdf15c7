using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.Views
{
    /// <summary>
    /// Interaction logic for KPIAnalysisWindow.xaml
    /// </summary>
    public partial class KPIAnalysisWindow : CDT2WindowBase
    {
        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="KPIAnalysisWindow"/> class.
        /// </summary>
        public KPIAnalysisWindow()
        {
            // InitializeComponent loads the XAML and creates the embedded KpiAnalysisUserControl;
            // it must run before that field is used, or the field stays null.
            this.InitializeComponent();
        }

        #endregion
    }
}
