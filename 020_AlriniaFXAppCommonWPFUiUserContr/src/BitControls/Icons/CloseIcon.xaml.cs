using System.Windows.Controls;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Icons
{
	/// <summary>
	/// Interaction logic for CloseIcon.xaml
	/// </summary>
	public partial class CloseIcon : UserControl
	{
		/// <summary>
		/// Icon control with no logic beyond loading its XAML.
		/// </summary>
		public CloseIcon()
		{
			InitializeComponent();
		}
	}
}
