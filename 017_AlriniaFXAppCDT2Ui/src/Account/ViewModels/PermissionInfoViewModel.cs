/*
 * A window view model that adds no state or behaviour to BaseWindowViewModel.
 */
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Account.ViewModels
{
    public class PermissionInfoViewModel : BaseWindowViewModel
    {

        public PermissionInfoViewModel()
        {
        }

    }
}
