using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.ListSelection
{
    /// <summary>
    /// Modal dialog that lets the user pick one item of a list. DialogResult is true only after OK
    /// (or a double click) with an item selected; the window is its own DataContext.
    /// </summary>
    public partial class ListSelectionDialog : Window, INotifyPropertyChanged
    {
        private ListSelectionListItem _selectedListItem;

        private ListSelectionDialog()
        {
            InitializeComponent();
            DataContext = this;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Caption { get; private set; }
        public string Message { get; private set; }
        public List<ListSelectionListItem> Items { get; private set; }

        public ListSelectionListItem SelectedListItem
        {
            get => _selectedListItem;
            set
            {
                _selectedListItem = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedListItem)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasSelection)));
            }
        }

        public bool HasSelection => SelectedListItem != null;

        /// <summary>Shows the dialog modally and returns it once closed.</summary>
        public static ListSelectionDialog Show(Window owner, string caption, string message, IEnumerable<ListSelectionListItem> items)
        {
            var dialog = new ListSelectionDialog
            {
                Caption = caption,
                Message = message,
                Items = new List<ListSelectionListItem>(items)
            };
            if (owner != null && owner.IsLoaded)
            {
                dialog.Owner = owner;
            }

            dialog.ShowDialog();
            return dialog;
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            if (HasSelection)
            {
                DialogResult = true;
            }
        }

        private void ListDoubleClick(object sender, MouseButtonEventArgs e)
        {
            OkClick(sender, e);
        }
    }
}
