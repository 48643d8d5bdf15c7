/*
 * Value view model of the given size, marked read-only from construction.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.ReadOnly
{
	public class ReadOnlyViewModel : UIntXViewModel
	{
		public ReadOnlyViewModel(int size)
			: base(size)
		{
			IsReadOnly = true;
		}
	}
}
