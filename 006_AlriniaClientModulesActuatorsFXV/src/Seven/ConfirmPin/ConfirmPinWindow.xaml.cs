/*
 * Shows a PIN in a dialog card so the user can confirm or cancel it. The PIN is kept in the
 * ConfirmPinValue dependency property, which the constructor sets with null turned into an empty
 * string. The two click handlers set DialogResult to true or false, which ShowDialog hands back to
 * the caller, and then close the window.
 */
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using System.Windows;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Seven.ConfirmPin
{
    /// <summary>
    /// Interaction logic for ConfirmPinWindow.xaml
    /// </summary>
    public partial class ConfirmPinWindow : BaseWindowCard
    {
        public static readonly DependencyProperty ConfirmPinValueProperty = DependencyProperty.Register(
                nameof(ConfirmPinValue), typeof(string), typeof(ConfirmPinWindow),
                new PropertyMetadata(string.Empty));
        public string ConfirmPinValue
        {
            get => (string)GetValue(ConfirmPinValueProperty);
            set => SetValue(ConfirmPinValueProperty, value);
        }
        public ConfirmPinWindow(string pinValue)
        {
            InitializeComponent();
            ConfirmPinValue = pinValue ?? string.Empty;
        }

        private void ConfirmCmd(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void CancelCmd(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
