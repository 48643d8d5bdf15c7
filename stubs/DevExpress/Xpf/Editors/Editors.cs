// Stand-in for DevExpress.Xpf.Editors: password box, combo box and toggle switch editors built on WPF controls.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A text editor for passwords; Password is its text. A change of it raises PasswordChanged.</summary>
    public class PasswordBoxEdit : TextEdit
    {
        public static readonly RoutedEvent PasswordChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(PasswordChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PasswordBoxEdit));

        public string Password
        {
            get => Text;
            set => Text = value ?? string.Empty;
        }

        public event RoutedEventHandler PasswordChanged
        {
            add => AddHandler(PasswordChangedEvent, value);
            remove => RemoveHandler(PasswordChangedEvent, value);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            RaiseEvent(new RoutedEventArgs(PasswordChangedEvent, this));
        }
    }

    /// <summary>A drop-down list editor; EditValue follows the selected item.</summary>
    public partial class ComboBoxEdit : ComboBox
    {
        public static readonly DependencyProperty DisplayMemberProperty =
            DependencyProperty.Register(nameof(DisplayMember), typeof(string), typeof(ComboBoxEdit),
                new PropertyMetadata(null, (d, e) => ((ComboBoxEdit)d).DisplayMemberPath = (string)e.NewValue));

        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(ComboBoxEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((ComboBoxEdit)d).OnEditValueChanged(e.NewValue)));

        public static readonly RoutedEvent SelectedIndexChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(SelectedIndexChanged), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(ComboBoxEdit));

        public string DisplayMember
        {
            get => (string)GetValue(DisplayMemberProperty);
            set => SetValue(DisplayMemberProperty, value);
        }

        public object EditValue
        {
            get => GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }

        /// <summary>Whether the drop-down list is open (the combo box's own drop-down).</summary>
        public bool IsPopupOpen
        {
            get => IsDropDownOpen;
            set => IsDropDownOpen = value;
        }

        public event RoutedEventHandler SelectedIndexChanged
        {
            add => AddHandler(SelectedIndexChangedEvent, value);
            remove => RemoveHandler(SelectedIndexChangedEvent, value);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (IsCheckedStyle) return;
            SetCurrentValue(EditValueProperty, SelectedItem);
            RaiseEvent(new RoutedEventArgs(SelectedIndexChangedEvent, this));
        }
    }

    /// <summary>An on/off switch showing OnContent when checked and OffContent otherwise.</summary>
    public class ToggleSwitch : ToggleButton
    {
        public static readonly DependencyProperty OnContentProperty =
            DependencyProperty.Register(nameof(OnContent), typeof(object), typeof(ToggleSwitch),
                new PropertyMetadata(null, (d, e) => ((ToggleSwitch)d).SyncContent()));

        public static readonly DependencyProperty OffContentProperty =
            DependencyProperty.Register(nameof(OffContent), typeof(object), typeof(ToggleSwitch),
                new PropertyMetadata(null, (d, e) => ((ToggleSwitch)d).SyncContent()));

        public object OnContent
        {
            get => GetValue(OnContentProperty);
            set => SetValue(OnContentProperty, value);
        }

        public object OffContent
        {
            get => GetValue(OffContentProperty);
            set => SetValue(OffContentProperty, value);
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            SyncContent();
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            SyncContent();
        }

        private void SyncContent()
        {
            var shown = IsChecked == true ? OnContent : OffContent;
            if (shown != null)
                Content = shown;
        }
    }
}
