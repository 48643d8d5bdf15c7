/*
 * Hosts the read-only value view and exposes its ReadOnlyViewModel as a ViewModel dependency
 * property that a parent can bind in XAML; without metadata, its default is null.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.ReadOnly
{
	/// <summary>
	/// Interaction logic for ReadOnlyControl.xaml
	/// </summary>
	public partial class ReadOnlyUserControl : UserControl
	{
		public ReadOnlyUserControl()
		{
			InitializeComponent();
		}

		public ReadOnlyViewModel ViewModel
		{
			get { return (ReadOnlyViewModel) GetValue(ViewModelProperty); }
			set { SetValue(ViewModelProperty, value); }
		}

		public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(ReadOnlyViewModel), typeof(ReadOnlyUserControl));
	}
}
