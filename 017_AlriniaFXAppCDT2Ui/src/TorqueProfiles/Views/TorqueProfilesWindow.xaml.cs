using Alrinia.FX.App.CDT2.Ui.Common.Ui;

// The callers (device configuration and physical device view models) find the window beside the
// view models they import.
// ReSharper disable once CheckNamespace
namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.ViewModels
{
    /// <summary>
    /// Torque profiles window; its view model is a TorqueProfilesViewModel.
    /// </summary>
    public partial class TorqueProfilesWindow : CDT2WindowBase
    {
        public TorqueProfilesWindow()
        {
            InitializeComponent();
        }
    }
}
