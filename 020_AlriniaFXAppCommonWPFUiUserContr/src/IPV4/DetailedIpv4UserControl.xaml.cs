/*
 * Code-behind for a TextEditUserControl that edits an IPv4 address. It exposes ViewModel as a
 * dependency property so XAML can bind an Ipv4ViewModel to it.
 */
using System.Windows;
using DevExpress.Xpf.Editors;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.IPV4
{
  /// <summary>
  /// Interaktionslogik für DetailedIpv4UserControl.xaml
  /// </summary>
  public partial class DetailedIpv4UserControl : TextEditUserControl
  {
    public DetailedIpv4UserControl()
    {
      InitializeComponent();
    }

    public override BaseViewModel ViewModel
    {
      get => (Ipv4ViewModel)GetValue(ViewModelProperty);
      set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// The property is registered with type Ipv4ViewModel, so SetValue rejects any other
    /// BaseViewModel.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(Ipv4ViewModel), typeof(DetailedIpv4UserControl));
  }
}
