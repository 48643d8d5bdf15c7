/*
 * Code-behind for the account registration window; the constructor only builds the XAML-defined
 * content through InitializeComponent.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Account.Views
{
    /// <summary>
    /// Interaktionslogik für AccountRegistrationWindow.xaml
    /// </summary>
    public partial class AccountRegistrationWindow : CDT2WindowBase
    {
        public AccountRegistrationWindow()
        {
            this.InitializeComponent();
        }
    }
}
