// Stand-in for DevExpress.Xpf.Editors: the checked style of the combo box editor; its items are check boxes and EditValue is the list of checked items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace DevExpress.Xpf.Editors
{
    /// <summary>How an editor shows and edits its value.</summary>
    public class BaseEditStyleSettings : DependencyObject
    {
    }

    /// <summary>Several items can be checked; the editor's EditValue is a List&lt;object&gt; of them, in item order.</summary>
    public class CheckedComboBoxStyleSettings : BaseEditStyleSettings
    {
    }

    public partial class ComboBoxEdit
    {
        public static readonly DependencyProperty StyleSettingsProperty =
            DependencyProperty.Register(nameof(StyleSettings), typeof(BaseEditStyleSettings), typeof(ComboBoxEdit),
                new PropertyMetadata(null, (d, e) => ((ComboBoxEdit)d).ApplyStyleSettings()));

        public BaseEditStyleSettings StyleSettings
        {
            get => (BaseEditStyleSettings)GetValue(StyleSettingsProperty);
            set => SetValue(StyleSettingsProperty, value);
        }

        private bool IsCheckedStyle => StyleSettings is CheckedComboBoxStyleSettings;

        /// <summary>A plain combo box selects the new value; a checked one shows its checked items as its text.</summary>
        private void OnEditValueChanged(object value)
        {
            if (!IsCheckedStyle)
            {
                SelectedItem = value;
                return;
            }

            Text = string.Join("; ", CheckedItems(value));
        }

        /// <summary>The checked style shows each item as a check box (checked while EditValue holds it) and the checked items as read-only text.</summary>
        private void ApplyStyleSettings()
        {
            if (!IsCheckedStyle)
                return;

            IsEditable = true;
            IsReadOnly = true;
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            var checkBox = new FrameworkElementFactory(typeof(CheckBox));
            checkBox.SetBinding(ContentControl.ContentProperty, new Binding());
            var isChecked = new MultiBinding { Converter = new ContainsConverter(), Mode = BindingMode.OneWay };
            isChecked.Bindings.Add(new Binding());
            isChecked.Bindings.Add(new Binding(nameof(EditValue)) { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ComboBoxEdit), 1) });
            checkBox.SetBinding(ToggleButton.IsCheckedProperty, isChecked);
            checkBox.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(OnItemToggled));
            checkBox.AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(OnItemToggled));
            ItemTemplate = new DataTemplate { VisualTree = checkBox };
            OnEditValueChanged(EditValue);
        }

        /// <summary>A check box the user toggles adds its item to, or removes it from, a new EditValue list.</summary>
        private void OnItemToggled(object sender, RoutedEventArgs e)
        {
            var box = (CheckBox)sender;
            var item = box.DataContext;
            var isChecked = box.IsChecked == true;
            var checkedItems = CheckedItems(EditValue);
            if (isChecked == checkedItems.Contains(item))
                return;

            SetCurrentValue(EditValueProperty, Items.Cast<object>().Where(x => Equals(x, item) ? isChecked : checkedItems.Contains(x)).ToList());
        }

        private static List<object> CheckedItems(object value) =>
            value is IEnumerable items && !(value is string) ? items.Cast<object>().ToList() : new List<object>();

        /// <summary>Whether the list (second value) holds the item (first value).</summary>
        private sealed class ContainsConverter : IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
                CheckedItems(values[1]).Contains(values[0]);

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) =>
                throw new NotSupportedException();
        }
    }
}
