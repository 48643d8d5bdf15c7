using System.Windows.Controls;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Icons
{
	/// <summary>
	/// Interacion logic for OpenIcon.xaml
	/// </summary>
	public partial class OpenIcon : UserControl
	{
		/// <summary>
		/// Icon control with no logic beyond loading its XAML.
		/// </summary>
		public OpenIcon()
		{
			InitializeComponent();
		}
	}
}
