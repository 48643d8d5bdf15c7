/*
 * Hosts the single-bit selection view and exposes its SingleBitSelectionViewModel as a ViewModel
 * dependency property, so a parent can bind the view model in XAML and the view's bindings can
 * read it.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.BitSelection
{
  /// <summary>
  /// Interaktionslogik für SingleBitSelectionUserControl.xaml
  /// </summary>
  public partial class SingleBitSelectionUserControl : UserControl
  {
    public SingleBitSelectionUserControl()
    {
      InitializeComponent();
    }

    public SingleBitSelectionViewModel ViewModel
    {
        get { return (SingleBitSelectionViewModel)GetValue(ViewModelProperty); }
        set { SetValue(ViewModelProperty, value); }
    }

    /// <summary>
    /// Registered without metadata, so the default is null and no change callback runs.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(SingleBitSelectionViewModel), typeof(SingleBitSelectionUserControl));
  }
}
