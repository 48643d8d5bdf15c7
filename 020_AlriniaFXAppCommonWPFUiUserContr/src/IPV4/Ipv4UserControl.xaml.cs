/*
 * Code-behind for a BaseUserControl that edits an IPv4 address. Its ViewModel dependency property
 * only accepts an Ipv4ViewModel, because it is registered with that type.
 */
using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.IPV4
{
  /// <summary>
  /// Interaktionslogik für Ipv4UserControl.xaml
  /// </summary>
  public partial class Ipv4UserControl : BaseUserControl
  {
    public Ipv4UserControl()
    {
      InitializeComponent();
    }

    public override BaseViewModel ViewModel
    {
      get => (Ipv4ViewModel) GetValue(ViewModelProperty);
      set => SetValue(ViewModelProperty, value);
    }

    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(Ipv4ViewModel), typeof(Ipv4UserControl));
  }
}
