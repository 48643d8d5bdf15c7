/*
 * Code-behind for the validator window: it hides the minimize and maximize buttons once the window
 * has loaded, focuses the version editor when it starts empty, and lets Enter in that editor run
 * the refresh button's command.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using DevExpress.Xpf.Editors;
using TextBox = System.Windows.Controls.TextBox;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Validation
{
    /// <summary>
    /// Interaction logic for FirmwareCompatibilityValidatorWindow.xaml
    /// </summary>
    public partial class FirmwareCompatibilityValidatorWindow : CDT2WindowBase
    {
        public FirmwareCompatibilityValidatorWindow()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first makes this handler run only for the first Loaded event.
            Loaded -= OnLoaded;
            WindowHelper.HideMinimizeAndMaximizeButtons(this);
        }


        private void VersionEdit_OnLoaded(object sender, RoutedEventArgs e)
        {
            TextEdit edit = (TextEdit)sender;
            if (string.IsNullOrWhiteSpace(edit.Text))
            {
                edit.Focus();
            }
        }

        private void VersionEdit_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
           
            
            if (e.Key != Key.Return)
            {
                return;
            }
            // Enter is marked handled whether or not the command runs, so it goes no further.
            e.Handled = true;
          
            // The command runs only when the button is visible, has a command, and that command
            // can execute.
            if (RefreshButton.IsVisible &&  RefreshButton.Command != null && RefreshButton.Command.CanExecute(null))
            {
                RefreshButton.Command.Execute(null);
            }
        }
    }
}
