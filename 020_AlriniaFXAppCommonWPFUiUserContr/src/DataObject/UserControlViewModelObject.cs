/*
 * Pairs a view model with the control bound to it, as returned by Create(DataType).
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.DataObject
{
    public class UserControlViewModelObject
    {
        public BaseViewModel ViewModel { get; set; }
        public BaseUserControl UserControl { get; set; }
    }
}
