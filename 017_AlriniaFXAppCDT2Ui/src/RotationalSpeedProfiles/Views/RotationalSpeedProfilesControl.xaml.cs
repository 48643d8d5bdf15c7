using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views
{
    /// <summary>
    /// Interaction logic for RotationalSpeedProfilesControl.xaml
    /// </summary>
    public partial class RotationalSpeedProfilesControl : UserControl
    {
        /// <summary>
        /// Content is defined entirely in the XAML.
        /// </summary>
        public RotationalSpeedProfilesControl()
        {
            InitializeComponent();
        }


    }
}
