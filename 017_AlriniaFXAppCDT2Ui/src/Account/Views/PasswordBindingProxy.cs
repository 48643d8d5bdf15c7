/*
 * Attached properties that let a Password string on an Xceed WatermarkPasswordBox take part in
 * data binding. Setting Attach to true subscribes to the box's PasswordChanged event, which copies
 * the typed text into the attached Password property. Setting Password, for example from a
 * binding, writes the value into the box. The private IsUpdating flag marks writes that come from
 * the box itself, so they are not pushed back into it. Every callback ignores elements that are
 * not a WatermarkPasswordBox.
 */
using System.Windows;
using Xceed.Wpf.Toolkit;

namespace Alrinia.FX.App.CDT2.Ui.Account.Views
{
    public static class PasswordBindingProxy
    {
        /// <summary>
        /// The registered name is built by removing "Property" from the field name, giving
        /// "Password", which matches the GetPassword and SetPassword accessors that XAML looks up.
        /// The default value is an empty string.
        /// </summary>
        public static readonly DependencyProperty PasswordProperty =
            DependencyProperty.RegisterAttached(nameof(PasswordProperty).Replace("Property", ""), typeof(string),
                typeof(PasswordBindingProxy),
                new FrameworkPropertyMetadata(string.Empty, OnPasswordPropertyChanged));

        public static readonly DependencyProperty AttachProperty =
            DependencyProperty.RegisterAttached(nameof(AttachProperty).Replace("Property", ""), typeof(bool),
                typeof(PasswordBindingProxy), new PropertyMetadata(false, Attach));

        private static readonly DependencyProperty IsUpdatingProperty =
            DependencyProperty.RegisterAttached(nameof(IsUpdatingProperty).Replace("Property", ""), typeof(bool),
                typeof(PasswordBindingProxy));

        public static void SetAttach(DependencyObject dp, bool value)
        {
            dp.SetValue(AttachProperty, value);
        }

        public static bool GetAttach(DependencyObject dp)
        {
            return (bool)dp.GetValue(AttachProperty);
        }

        public static string GetPassword(DependencyObject dp)
        {
            return (string)dp.GetValue(PasswordProperty);
        }

        public static void SetPassword(DependencyObject dp, string value)
        {
            dp.SetValue(PasswordProperty, value);
        }

        private static bool GetIsUpdating(DependencyObject dp)
        {
            return (bool)dp.GetValue(IsUpdatingProperty);
        }

        private static void SetIsUpdating(DependencyObject dp, bool value)
        {
            dp.SetValue(IsUpdatingProperty, value);
        }

        private static void OnPasswordPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is not WatermarkPasswordBox passwordBox) return;
            // The handler is removed before it is added again, so the box stays subscribed only
            // once, and the assignment below cannot re-enter PasswordChanged.
            passwordBox.PasswordChanged -= PasswordChanged;

            if (!GetIsUpdating(passwordBox)) passwordBox.Password = (string)e.NewValue;

            passwordBox.PasswordChanged += PasswordChanged;
        }

        private static void Attach(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is not WatermarkPasswordBox passwordBox)
                return;

            // Going from true to false unsubscribes and going from false to true subscribes, so
            // toggling Attach back and forth never leaves two subscriptions.
            if ((bool)e.OldValue)
                passwordBox.PasswordChanged -= PasswordChanged;

            if ((bool)e.NewValue) passwordBox.PasswordChanged += PasswordChanged;
        }

        private static void PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (sender is not WatermarkPasswordBox passwordBox) return;
            // For example, typing "a" raises PasswordChanged, which sets IsUpdating and then calls
            // SetPassword("a"). OnPasswordPropertyChanged sees the flag and skips writing "a" back
            // into the box, and the flag is cleared afterwards.
            SetIsUpdating(passwordBox, true);
            SetPassword(passwordBox, passwordBox.Password);
            SetIsUpdating(passwordBox, false);
        }
    }
}
