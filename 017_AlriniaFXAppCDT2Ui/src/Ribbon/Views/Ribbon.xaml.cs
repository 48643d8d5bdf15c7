using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Alrinia.FX.App.CDT2.Ui.Ribbon.ViewModels;
using DevExpress.Xpf.Ribbon;

namespace Alrinia.FX.App.CDT2.Ui.Ribbon.Views
{
	/// <summary>
	/// Interaction logic for Ribbon.xaml
	/// </summary>
	public partial class Ribbon : UserControl
	{
		public Ribbon()
		{
			InitializeComponent();
		}

		private void Popup_OnOpened(object sender, System.EventArgs e)
		{
			// Refresh the AutoLogin binding whenever the popup opens
			(DataContext as RibbonViewModel).MainViewModel.RaisePropertyChanged("AutoLogin");
		}

		private void UIElement_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Call the command to clear the recent files when clicking on the button
			// Avoid drop down of buttons
			e.Handled = true;
			RibbonViewModel vm = DataContext as RibbonViewModel;
			// CanExecute is checked so that a click while the command is disabled has no effect.
			if(vm.MainViewModel.ClearRecentFilesCommand.CanExecute(null))
				vm.MainViewModel.ClearRecentFilesCommand.Execute(null);
		}
		
		private void DataDefFolderOnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// The command opens the data definition folder on a double click.
			RibbonViewModel vm = DataContext as RibbonViewModel;
			if (vm.MainViewModel.OpenDataDefFolderCmd.CanExecute(e))
				vm.MainViewModel.OpenDataDefFolderCmd.Execute(e);
		}

		private void RibbonControl_OnRibbonPopupMenuShowing(object sender, RibbonPopupMenuShowingEventArgs e)
		{
			// Do not show the ribbon popup menu when right-clicking on the ribbon
			e.Cancel = true;
		}
	}
}
