// Stand-in for Xceed.Wpf.Toolkit: numeric up/down editors (IntegerUpDown, LongUpDown) as a text box holding a nullable Value.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>Text box that holds a nullable number in Value; Up/Down step it, Enter or leaving commits the text.</summary>
    public abstract class UpDownBase<T> : TextBox where T : struct, IComparable<T>
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(T?), typeof(UpDownBase<T>),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty ShowButtonSpinnerProperty =
            DependencyProperty.Register(nameof(ShowButtonSpinner), typeof(bool), typeof(UpDownBase<T>), new PropertyMetadata(true));

        public T? Value
        {
            get => (T?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public bool ShowButtonSpinner
        {
            get => (bool)GetValue(ShowButtonSpinnerProperty);
            set => SetValue(ShowButtonSpinnerProperty, value);
        }

        protected abstract bool TryParse(string text, out T value);
        protected abstract T Step(T value, int direction);

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var upDown = (UpDownBase<T>)d;
            upDown.Text = e.NewValue == null ? string.Empty : Convert.ToString(e.NewValue, CultureInfo.CurrentCulture);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            switch (e.Key)
            {
                case Key.Up:
                    Value = Step(Value ?? default, 1);
                    e.Handled = true;
                    break;
                case Key.Down:
                    Value = Step(Value ?? default, -1);
                    e.Handled = true;
                    break;
                case Key.Enter:
                    CommitText();
                    break;
            }
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            CommitText();
        }

        /// <summary>Empty text clears Value; a number is stored; other text restores the last value.</summary>
        private void CommitText()
        {
            if (string.IsNullOrWhiteSpace(Text))
                Value = null;
            else if (TryParse(Text, out var value))
                Value = value;
            else
                Text = Value == null ? string.Empty : Convert.ToString(Value, CultureInfo.CurrentCulture);
        }
    }

    public class IntegerUpDown : UpDownBase<int>
    {
        protected override bool TryParse(string text, out int value) =>
            int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value);

        protected override int Step(int value, int direction) => value + direction;
    }

    public class LongUpDown : UpDownBase<long>
    {
        protected override bool TryParse(string text, out long value) =>
            long.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value);

        protected override long Step(long value, int direction) => value + direction;
    }
}
