/*
 * Code-behind for a password change window where the Return key walks focus from the old password
 * box to the first and then the second new password box. Pressing Return in the second box runs
 * the close-OK command, but only when the DataContext is a BaseWindowViewModel.
 */
using System.Windows;
using System.Windows.Input;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Account.Views
{
    public partial class ChangePasswordWindow : CDT2WindowBase
    {
        public ChangePasswordWindow()
        {
            InitializeComponent();

            KeyDown += OnKeyDown;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Other keys do nothing here, and so does Return while none of the three password
            // boxes has focus.
            if (e.Key == Key.Return)
            {
                if (OldPasswordBox.IsFocused)
                {
                    NewPasswordBox1.Focus();
                }
                else if (NewPasswordBox1.IsFocused)
                {
                    NewPasswordBox2.Focus();
                }
                else if (NewPasswordBox2.IsFocused)
                {
                    (DataContext as BaseWindowViewModel)?.CloseOKCommand.Execute(null);
                }
            }
        }
    }
}
