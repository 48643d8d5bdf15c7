/*
 * Hosts the torque view and exposes its TorqueViewModel as a ViewModel dependency property for
 * binding in XAML; it is registered without metadata, so it defaults to null.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Torque
{
	/// <summary>
	/// Interaction logic for TorqueUserControl.xaml
	/// </summary>
	public partial class TorqueUserControl : UserControl
	{
		public TorqueUserControl()
		{
			InitializeComponent();
		}

		public TorqueViewModel ViewModel
		{
			get { return (TorqueViewModel) GetValue(ViewModelProperty); }
			set { SetValue(ViewModelProperty, value); }
		}

		public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(TorqueViewModel), typeof(TorqueUserControl));
	}
}
