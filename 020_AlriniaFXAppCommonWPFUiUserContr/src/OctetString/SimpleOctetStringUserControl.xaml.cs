/*
 * Code-behind for a plain octet-string editor. Its ViewModel dependency property is registered
 * with type OctetStringViewModel, so SetValue rejects any other view model.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  /// <summary>
  /// Interaktionslogik für SimpleOctetStringUserControl.xaml
  /// </summary>
  public partial class SimpleOctetStringUserControl : BaseUserControl
  {
    public SimpleOctetStringUserControl()
    {
      InitializeComponent();
    }

    public override BaseViewModel ViewModel
    {
      get => (OctetStringViewModel)GetValue(ViewModelProperty);
      set => SetValue(ViewModelProperty, value);
    }

    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(OctetStringViewModel), typeof(SimpleOctetStringUserControl));
  }
}
