/*
 * A dialog for entering an unlock code. When the window loads with selection disabled, the code
 * box gets keyboard focus, and pressing Return anywhere in the window runs the view model's OK
 * command.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels;
using System.Windows.Input;

namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.Views
{
    public partial class EnterUnlockCodeWindow : CDT2WindowBase
    {
        public EnterUnlockCodeWindow()
        {
            InitializeComponent();
            // DataContext is cast when the window loads, so an EnterUnlockCodeViewModel must be
            // set before Loaded fires.
            Loaded += (sender, args) =>
            {
                if (!((EnterUnlockCodeViewModel)DataContext).SelectionEnabled)
                {
                    CodeTextBox.Focus();
                }
            };
        }

        private void EnterUnlockCodeWindow_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // This runs in the preview phase, so Return triggers CloseOKCommand even while a child
            // control has focus. The event is not marked handled.
            if (e.Key == Key.Return)
            {
                ((EnterUnlockCodeViewModel)DataContext).CloseOKCommand.Execute(null);
            }
        }
    }
}
