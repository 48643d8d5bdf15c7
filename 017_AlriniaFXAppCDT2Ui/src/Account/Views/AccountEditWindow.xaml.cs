/*
 * Code-behind for an account edit window that only loads its XAML content.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Account.Views
{
    public partial class AccountEditWindow : CDT2WindowBase
    {
        public AccountEditWindow()
        {
            InitializeComponent();
        }
    }
}
