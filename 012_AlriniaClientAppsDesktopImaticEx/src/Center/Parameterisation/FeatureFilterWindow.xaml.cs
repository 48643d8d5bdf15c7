using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation
{
    /// <summary>
    /// Interaction logic for FeatureFilterWindow.xaml: the value of a FeatureFilterViewModel.
    /// </summary>
    public partial class FeatureFilterWindow : BaseWindowCard
    {
        public FeatureFilterWindow()
        {
            InitializeComponent();
        }
    }
}
