using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views
{
    /// <summary>
    /// Interaction logic for RotationalSpeedProfilesChartControl.xaml
    /// </summary>
    public partial class RotationalSpeedProfilesChartControl : UserControl
    {
        /// <summary>
        /// Content is defined entirely in the XAML.
        /// </summary>
        public RotationalSpeedProfilesChartControl()
        {
            InitializeComponent();
        }
    }
}
