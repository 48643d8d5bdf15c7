/*
 * Code-behind for a TextEditUserControl that edits an octet string. It exposes ViewModel as a
 * dependency property registered with type OctetStringViewModel, so SetValue rejects other view
 * models.
 */
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.OctetString
{
  /// <summary>
  /// Interaktionslogik für DetailedOctetStringUserControl.xaml
  /// </summary>
  public partial class DetailedOctetStringUserControl : TextEditUserControl
  {
    public DetailedOctetStringUserControl()
    {
      InitializeComponent();
    }

    public override BaseViewModel ViewModel
    {
      get => (OctetStringViewModel)GetValue(ViewModelProperty);
      set => SetValue(ViewModelProperty, value);
    }

    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(OctetStringViewModel), typeof(DetailedOctetStringUserControl));
  }
}
