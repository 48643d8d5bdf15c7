/*
 * Code-behind for the direction settings view: the constructor loads the XAML layout, and the
 * class carries one settable Hallöchen flag.
 */
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views
{
    /// <summary>
    /// Interaction logic for DirectionSettingsControl.xaml
    /// </summary>
    public partial class DirectionSettingsControl : UserControl
    {
        public bool Hallöchen { get; set; }
        public DirectionSettingsControl()
        {
            InitializeComponent();
        }
    }
}
