/*
 * Shows a bit string with a drop-down list of its flags and keeps mouse clicks and keyboard use
 * acting on the same row. Whenever the ViewModel dependency property changes, its callback hands
 * the new view model to the drop-down grid as its data context. Ticking or unticking a checkbox
 * selects that flag's row in the list, and the Space key then toggles IsChecked on the selected
 * flag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitString
{
    /// <summary>
    /// Interaction logic for DetailedBitStringUserControl.xaml
    /// </summary>
    public partial class DetailedBitStringUserControl
    {
        /// <summary>
        /// The change callback runs whenever this property's value changes, whether from code or
        /// from a binding.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(BitStringViewModel), typeof(DetailedBitStringUserControl), new PropertyMetadata(OnPropertyChanged));

        public DetailedBitStringUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get
            {
                return (BitStringViewModel)GetValue(ViewModelProperty);
            }
            set
            {
                SetValue(ViewModelProperty, value);
            }
        }

        private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var detailedBitStringUserControl = d as DetailedBitStringUserControl;

            if (!(d is DetailedBitStringUserControl)) throw new InvalidOperationException("No DetailedBitStringUserControl");

            var newBitStringViewModel = e.NewValue as BitStringViewModel;
            // Setting the grid's context directly lets it follow this property even when the
            // control's own DataContext is something else, and a null new value clears it.
            detailedBitStringUserControl.DropDownGrid.DataContext = newBitStringViewModel;
        }

        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            var item = (sender as CheckBox).DataContext as BitStringItem;
            // Selecting the toggled row keeps the list's selection on the flag the user last
            // touched, so a later Space press acts on it.
            this.ItemsListBox.SelectedItem = item;
        }

        private void ToggleButton_OnUnchecked(object sender, RoutedEventArgs e)
        {
            var item = (sender as CheckBox).DataContext as BitStringItem;
            this.ItemsListBox.SelectedItem = item;
        }

        private void ItemsListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                var item = (sender as ListBox).SelectedItem as BitStringItem;
                if (item != null)
                {
                    // Negating a null IsChecked leaves it null, so Space only flips flags that are
                    // already true or false.
                    item.IsChecked = !item.IsChecked;
                }

                // Marking Space as handled stops the list box from running its own Space handling
                // on the selection.
                e.Handled = true;
            }
        }
    }
}
