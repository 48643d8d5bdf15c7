/*
 * Shows help text from a FieldbusHelpViewModel as HTML in a centered window. When the view model
 * marks the help as automation-id help, a test panel appears with a prefilled example command
 * script, and the test buttons forward to the view model.
 */
using Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Views
{
    /// <summary>
    /// Interaction logic for FieldbusHelpView.xaml
    /// </summary>
    public partial class FieldbusHelpView : BaseWindow
    {
        private FieldbusHelpViewModel _viewModel;
        public FieldbusHelpView(FieldbusHelpViewModel vm)
        {
            _viewModel = vm;
            InitializeComponent();

            // The two visibilities are opposites, so either the test panel or the OK button is
            // shown, never both.
            DockPanTest.Visibility = vm.IsAutomationIdHelp ? Visibility.Visible : Visibility.Collapsed;
            BtnOk.Visibility = vm.IsAutomationIdHelp ? Visibility.Collapsed : Visibility.Visible;
            // The example lines are joined with the platform newline so that each one stands on
            // its own line of the script box.
            TxtCommands.Text = string.Join(Environment.NewLine, ";Example:", "XDataButton_O1_0", "Delay = 2000", "Button_O1_0");

            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // The help is loaded as an HTML string and not from an address.
            WebControl.NavigateToString(vm.HelpText);
        }

        private void ButtonTestStop_OnClick(object sender, RoutedEventArgs e)
        {
            _viewModel.OnTestStop();
        }

        private void ButtonTestExecute_OnClick(object sender, RoutedEventArgs e)
        {
            // The current text of the command box is passed on, including any edits the user made
            // to the example.
            _viewModel.OnTestExecute(TxtCommands.Text);
        }
    }
    //End of File
}
