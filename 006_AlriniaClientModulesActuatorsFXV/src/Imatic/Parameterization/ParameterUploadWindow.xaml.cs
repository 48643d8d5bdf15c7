using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.Parameterization
{
    /// <summary>
    /// Interaction logic for ParameterUploadWindow.xaml: the target file and the progress of a
    /// ParameterUploadWindowViewModel.
    /// </summary>
    public partial class ParameterUploadWindow : BaseWindowCard
    {
        public ParameterUploadWindow()
        {
            InitializeComponent();
        }
    }
}
