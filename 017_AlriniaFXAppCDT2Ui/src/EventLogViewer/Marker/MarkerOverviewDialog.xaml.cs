/*
 * Code-behind for the marker overview window: it builds its XAML content and, once the window has
 * loaded, hides the minimize and maximize buttons through WindowHelper.
 */
namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker
{
	using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
	using Alrinia.FX.App.Common.Ui.Window.Base;
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>Interaction logic for TimeMarkerOverviewDialog.xaml</summary>
	public partial class MarkerOverviewDialog : BaseWindow
	{
		public MarkerOverviewDialog()
		{
			this.InitializeComponent();
			this.Loaded += this.OnLoaded;
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Detaching first means the buttons are hidden only on the first Loaded event, not
			// again if the window is loaded later.
			this.Loaded -= this.OnLoaded;
			WindowHelper.HideMinimizeAndMaximizeButtons(this);
		}
	}
}
