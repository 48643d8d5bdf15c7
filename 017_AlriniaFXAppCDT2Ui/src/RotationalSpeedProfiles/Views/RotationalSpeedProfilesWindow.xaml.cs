/*
 * Code-behind for the rotational speed profiles window; its constructor only loads the XAML
 * layout.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views
{
    public partial class RotationalSpeedProfilesWindow : CDT2WindowBase
    {
        public RotationalSpeedProfilesWindow()
        {
            InitializeComponent();
        }
    }
}
