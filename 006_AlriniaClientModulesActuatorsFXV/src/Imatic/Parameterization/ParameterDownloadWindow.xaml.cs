/*
 * Code-behind for the parameter download window card; its constructor only loads the XAML layout
 * through InitializeComponent.
 */
using System.Windows.Controls;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.Parameterization
{
    /// <summary>
    /// Interaction logic for ParameterDownloadWindow.xaml
    /// </summary>
    public partial class ParameterDownloadWindow : BaseWindowCard
    {
        public ParameterDownloadWindow()
        {
            InitializeComponent();
        }
    }
}
