// Stand-in for DevExpress.Xpf.Editors: a numeric editor: an inner text box (its DataContext the editor) whose typed number is committed to Value and EditValue.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Xpf.Editors
{
    public class SpinEdit : Decorator
    {
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(SpinEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register(nameof(MinValue), typeof(decimal?), typeof(SpinEdit), new PropertyMetadata(null));

        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register(nameof(MaxValue), typeof(decimal?), typeof(SpinEdit), new PropertyMetadata(null));

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(decimal), typeof(SpinEdit), new PropertyMetadata(0m, OnValueChanged));

        public static readonly DependencyProperty IncrementProperty =
            DependencyProperty.Register(nameof(Increment), typeof(decimal), typeof(SpinEdit), new PropertyMetadata(1m));

        private readonly TextBox _textBox;

        public SpinEdit()
        {
            _textBox = new TextBox { DataContext = this, Text = "0" };
            _textBox.PreviewKeyDown += OnTextBoxPreviewKeyDown;
            _textBox.LostKeyboardFocus += (s, e) => CommitText();
            Child = _textBox;
        }

        public object EditValue
        {
            get => GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }

        public decimal? MinValue
        {
            get => (decimal?)GetValue(MinValueProperty);
            set => SetValue(MinValueProperty, value);
        }

        public decimal? MaxValue
        {
            get => (decimal?)GetValue(MaxValueProperty);
            set => SetValue(MaxValueProperty, value);
        }

        /// <summary>The number shown; it follows EditValue and the committed text.</summary>
        public decimal Value
        {
            get => (decimal)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public decimal Increment
        {
            get => (decimal)GetValue(IncrementProperty);
            set => SetValue(IncrementProperty, value);
        }

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var edit = (SpinEdit)d;
            edit._textBox.Text = Convert.ToString(e.NewValue, CultureInfo.CurrentCulture);
            if (decimal.TryParse(edit._textBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var value))
                edit.SetCurrentValue(ValueProperty, value);
        }

        /// <summary>A new Value is shown and, when EditValue holds another number, stored there too.</summary>
        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var edit = (SpinEdit)d;
            edit._textBox.Text = Convert.ToString(e.NewValue, CultureInfo.CurrentCulture);
            if (edit.EditValue == null || edit.CurrentValue() != (decimal)e.NewValue)
                edit.SetCurrentValue(EditValueProperty, e.NewValue);
        }

        /// <summary>Up and Down step the value; Enter commits the typed text.</summary>
        private void OnTextBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Up:
                    Commit(CurrentValue() + Increment);
                    e.Handled = true;
                    break;
                case Key.Down:
                    Commit(CurrentValue() - Increment);
                    e.Handled = true;
                    break;
                case Key.Enter:
                    CommitText();
                    break;
            }
        }

        private decimal CurrentValue()
        {
            try
            {
                return EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return 0m;
            }
        }

        /// <summary>A number is clamped to MinValue/MaxValue and stored; other text restores the last value.</summary>
        private void CommitText()
        {
            if (decimal.TryParse(_textBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var value))
                Commit(value);
            else
                _textBox.Text = Convert.ToString(EditValue, CultureInfo.CurrentCulture);
        }

        private void Commit(decimal value)
        {
            if (MinValue.HasValue && value < MinValue.Value)
                value = MinValue.Value;
            if (MaxValue.HasValue && value > MaxValue.Value)
                value = MaxValue.Value;
            SetCurrentValue(EditValueProperty, value);
            SetCurrentValue(ValueProperty, value);
            _textBox.Text = Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
