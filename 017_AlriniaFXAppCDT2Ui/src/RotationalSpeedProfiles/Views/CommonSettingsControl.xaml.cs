/*
 * Code-behind for the common settings view of rotational speed profiles; the constructor only
 * loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views
{
    /// <summary>
    /// Interaction logic for CommonSettingsControl.xaml
    /// </summary>
    public partial class CommonSettingsControl : UserControl
    {
        public CommonSettingsControl()
        {
            InitializeComponent();
        }
    }
}
