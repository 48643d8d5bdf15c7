/*
 * Hosts the position view and exposes its PositionViewModel as a ViewModel dependency property
 * that a parent can bind in XAML; it is registered without metadata, so it starts as null.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.Position
{
	/// <summary>
	/// Interaction logic for PositionUserControl.xaml
	/// </summary>
	public partial class PositionUserControl : UserControl
	{
		public PositionUserControl()
		{
			InitializeComponent();
		}

		public PositionViewModel ViewModel
		{
			get { return (PositionViewModel) GetValue(ViewModelProperty); }
			set { SetValue(ViewModelProperty, value); }
		}


		public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(PositionViewModel), typeof(PositionUserControl));
	}
}
