// Stand-in for Xceed.Wpf.Toolkit: a password box with a watermark, an inner WPF PasswordBox here.
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class WatermarkPasswordBox : ContentControl
    {
        public static readonly RoutedEvent PasswordChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(PasswordChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WatermarkPasswordBox));

        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register(nameof(Watermark), typeof(object), typeof(WatermarkPasswordBox), new PropertyMetadata(null));

        private readonly PasswordBox _box = new PasswordBox();

        public WatermarkPasswordBox()
        {
            Content = _box;
            _box.PasswordChanged += (s, e) =>
            {
                e.Handled = true;
                RaiseEvent(new RoutedEventArgs(PasswordChangedEvent, this));
            };
        }

        public string Password
        {
            get => _box.Password;
            set => _box.Password = value ?? string.Empty;
        }

        public object Watermark
        {
            get => GetValue(WatermarkProperty);
            set => SetValue(WatermarkProperty, value);
        }

        public event RoutedEventHandler PasswordChanged
        {
            add => AddHandler(PasswordChangedEvent, value);
            remove => RemoveHandler(PasswordChangedEvent, value);
        }

        public new bool Focus() => _box.Focus();
    }
}
