/*
 * Code-behind for the modal dialog that picks a marker's new time; it only loads its XAML and is
 * paired with TimeMarkerPositionDialogViewModel by the overview's edit command.
 */
namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker
{
	using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
	using Alrinia.FX.App.Common.Ui.Window.Base;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>Interaction logic for TimeMarkerPositionDialog.xaml</summary>
	public partial class TimeMarkerPositionDialog : BaseWindow
	{
		public TimeMarkerPositionDialog()
		{
			this.InitializeComponent();
		}
	}
}
