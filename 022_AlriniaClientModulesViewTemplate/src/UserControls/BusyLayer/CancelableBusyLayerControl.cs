/*
 * Code-behind for a busy overlay with a cancel option; it only loads its XAML part.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer
{
    /// <summary>
    /// Interaction logic for CancelableBusyLayerControl.xaml
    /// </summary>
    public partial class CancelableBusyLayerControl : UserControl
    {
        public CancelableBusyLayerControl()
        {
            InitializeComponent();
        }
    }
}
