/*
 * Pin entry dialog that accepts only digits in its text box, focuses that box once it has loaded,
 * and lets Enter and Escape run the view model's OK and cancel commands.
 */
using System.Text.RegularExpressions;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.PinInput
{
  /// <summary>
  /// Interaction logic for PinInputWindow.xaml
  /// </summary>
  public partial class PinInputWindow : BaseWindowCard
  {
    public PinInputWindow()
    {
      InitializeComponent();
      Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
      // Queued at ContextIdle, so focus is set after pending layout and rendering work.
      Dispatcher.BeginInvoke(() => { PinNumberTextBox.Focus(); }, DispatcherPriority.ContextIdle);
    }

    private void PinNumberTextBox_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
    {
      var regex = new Regex("[^0-9]+");
      // A single non-digit rejects the whole input, so typing "4a" adds nothing.
      e.Handled = regex.IsMatch(e.Text);
    }

    private void PinNumberTextBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
      // Expects a PinInputViewModel as DataContext.
      var viewModel = DataContext as PinInputViewModel;
      if (e.Key is Key.Return)
      {
        if (viewModel.CloseOkCmd.CanExecute(null))
        {
          viewModel.CloseOkCmd.Execute(null);
        }
      }
      else if (e.Key is Key.Escape)
      {
        if (viewModel.CloseCancelCmd.CanExecute(null))
        {
          viewModel.CloseCancelCmd.Execute(null);
        }
      }
    }
  }
}
