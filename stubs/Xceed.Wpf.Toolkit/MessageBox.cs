// Stand-in for Xceed.Wpf.Toolkit: its MessageBox, shown as the standard WPF message box with the same arguments.
using System.Windows;

namespace Xceed.Wpf.Toolkit
{
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageText) =>
            System.Windows.MessageBox.Show(messageText);

        public static MessageBoxResult Show(string messageText, string caption) =>
            System.Windows.MessageBox.Show(messageText, caption);

        public static MessageBoxResult Show(string messageText, string caption, MessageBoxButton button) =>
            System.Windows.MessageBox.Show(messageText, caption, button);

        public static MessageBoxResult Show(string messageText, string caption, MessageBoxButton button, MessageBoxImage icon) =>
            System.Windows.MessageBox.Show(messageText, caption, button, icon);

        public static MessageBoxResult Show(string messageText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult) =>
            System.Windows.MessageBox.Show(messageText, caption, button, icon, defaultResult);

        public static MessageBoxResult Show(Window owner, string messageText) =>
            owner == null ? Show(messageText) : System.Windows.MessageBox.Show(owner, messageText);

        public static MessageBoxResult Show(Window owner, string messageText, string caption) =>
            owner == null ? Show(messageText, caption) : System.Windows.MessageBox.Show(owner, messageText, caption);

        public static MessageBoxResult Show(Window owner, string messageText, string caption, MessageBoxButton button) =>
            owner == null ? Show(messageText, caption, button) : System.Windows.MessageBox.Show(owner, messageText, caption, button);

        public static MessageBoxResult Show(Window owner, string messageText, string caption, MessageBoxButton button, MessageBoxImage icon) =>
            owner == null ? Show(messageText, caption, button, icon) : System.Windows.MessageBox.Show(owner, messageText, caption, button, icon);

        public static MessageBoxResult Show(Window owner, string messageText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult) =>
            owner == null
                ? Show(messageText, caption, button, icon, defaultResult)
                : System.Windows.MessageBox.Show(owner, messageText, caption, button, icon, defaultResult);
    }
}
