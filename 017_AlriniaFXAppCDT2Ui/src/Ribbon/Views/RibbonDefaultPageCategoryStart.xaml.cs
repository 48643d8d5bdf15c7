using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Ribbon;

namespace Alrinia.FX.App.CDT2.Ui.Ribbon.Views
{
	/// <summary>
	/// Interaction logic for RibbonDefaultPageCategoryStart.xaml
	/// </summary>
	public partial class RibbonDefaultPageCategoryStart : RibbonDefaultPageCategory
	{
		public RibbonDefaultPageCategoryStart()
		{
			InitializeComponent();
		}
		private void FavoriteConnectionsOnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Open combobox immediately when clicking on it, not waiting for focus event.
			if (sender is ComboBoxEdit comboBoxEdit)
			{
				// The popup is opened in the preview phase, before the editor handles the click
				// and takes focus.
				comboBoxEdit.IsPopupOpen = true;
			}
		}
	}
}
