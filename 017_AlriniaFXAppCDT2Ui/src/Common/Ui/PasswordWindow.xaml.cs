using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Asks for the password that protects a permissions file.
    /// </summary>
    public partial class PasswordWindow : CDT2WindowBase
    {
        public PasswordWindow()
        {
            InitializeComponent();
            Title = SoftwareTexts.T_PasswordWindow_EnterPassword;
            PromptLabel.Content = SoftwareTexts.T_PasswordWindow_EnterPassword;
            Loaded += (_, _) => PasswordBox.Focus();
        }

        /// <summary>
        /// Shows the window modally over the owner; true with the entered password on OK.
        /// </summary>
        public static bool? ShowPasswordBox(Window owner, out string password)
        {
            var window = new PasswordWindow { Owner = owner };
            var result = window.ShowDialog();
            password = result == true ? window.PasswordBox.Password : null;
            return result;
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
