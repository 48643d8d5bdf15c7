/*
 * Code-behind for the permission info window; its constructor only builds the XAML-defined content
 * through InitializeComponent.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Account.Views
{
    /// <summary>
    /// Interaktionslogik für PermissionInfoWindow.xaml
    /// </summary>
    public partial class PermissionInfoWindow : CDT2WindowBase
    {
        public PermissionInfoWindow()
        {
            this.InitializeComponent();
        }
    }
}
