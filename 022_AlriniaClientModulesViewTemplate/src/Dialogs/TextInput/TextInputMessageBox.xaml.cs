using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.TextInput
{
    /// <summary>
    /// Modal dialog asking for one text value. OK is enabled only while the input matches the
    /// validation pattern (no pattern accepts any input); DialogResult is true after OK.
    /// </summary>
    public partial class TextInputMessageBox : Window, INotifyPropertyChanged
    {
        private string _input;

        private TextInputMessageBox()
        {
            InitializeComponent();
            DataContext = this;
            Loaded += (sender, args) =>
            {
                InputTextBox.Focus();
                InputTextBox.SelectAll();
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Caption { get; private set; }
        public string Message { get; private set; }
        public string ValidationPattern { get; private set; }

        public string Input
        {
            get => _input;
            set
            {
                _input = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Input)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsInputValid)));
            }
        }

        public bool IsInputValid => string.IsNullOrEmpty(ValidationPattern) || Regex.IsMatch(Input ?? string.Empty, ValidationPattern);

        /// <summary>Shows the dialog modally, starting with currentValue, and returns it once closed.</summary>
        public static TextInputMessageBox Show(Window owner, string caption, string message, string currentValue, string validationPattern)
        {
            var dialog = new TextInputMessageBox
            {
                Caption = caption,
                Message = message,
                ValidationPattern = validationPattern
            };
            dialog.Input = currentValue;
            if (owner != null && owner.IsLoaded)
            {
                dialog.Owner = owner;
            }

            dialog.ShowDialog();
            return dialog;
        }

        /// <summary>
        /// Shows the dialog modally like Show with a pattern; OK needs an input of minCharacters to
        /// maxCharacters characters (any characters).
        /// </summary>
        public static TextInputMessageBox Show(Window owner, string caption, string message, string currentValue, int minCharacters, int maxCharacters)
        {
            return Show(owner, caption, message, currentValue, $"^[\\s\\S]{{{minCharacters},{maxCharacters}}}$");
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            if (IsInputValid)
            {
                DialogResult = true;
            }
        }
    }
}
