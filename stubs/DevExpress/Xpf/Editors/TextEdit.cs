// Stand-in for DevExpress.Xpf.Editors: a text editor, a plain WPF text box here whose EditValue mirrors its text.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class TextEdit : TextBox
    {
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(TextEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((TextEdit)d).OnEditValueChanged(e.NewValue)));

        private bool _syncing;

        public object EditValue
        {
            get => GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }

        private void OnEditValueChanged(object value)
        {
            if (_syncing)
                return;
            _syncing = true;
            Text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
            _syncing = false;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (_syncing)
                return;
            _syncing = true;
            SetCurrentValue(EditValueProperty, Text);
            _syncing = false;
        }
    }
}
