/*
 * Code-behind for the base octet-string editor, whose ViewModel dependency property only accepts
 * an OctetStringViewModel.
 */
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  /// <summary>
  /// Interaktionslogik für OctetStringUserControl.xaml
  /// </summary>
  public partial class OctetStringUserControl : BaseUserControl
  {
    public OctetStringUserControl()
    {
      // The XAML is also loaded for each size-specific subclass, whose empty constructors call
      // this one implicitly.
      InitializeComponent();
    }

    public override BaseViewModel ViewModel
    {
      get => (OctetStringViewModel) GetValue(ViewModelProperty);
      set => SetValue(ViewModelProperty, value);
    }

    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(OctetStringViewModel), typeof(OctetStringUserControl));
  }
}
