using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer.SetFileName;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer.SetFileName
{
    /// <summary>
    /// Interaction logic for SetFileNameDialog.xaml
    /// </summary>
    public partial class SetFileNameDialog : BaseWindow
	{
        SetFileNameDialogViewModel _vm;

		public SetFileNameDialog()
		{
			this.InitializeComponent();
            this.Loaded += this.OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            _vm = DataContext as SetFileNameDialogViewModel;

            FileNameTextBox.Focus();

            // Deferred so the selection runs after the focus change has been handled; a direct
            // SelectAll right after Focus may be undone.
            Dispatcher.BeginInvoke(FileNameTextBox.SelectAll);
        }

        private void FileNameTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = (TextBox) sender;
            // Caret is saved because assigning Text moves it; removed characters before the caret
            // leave it past the intended spot, which the box clamps to the new length.
            var caretIndex = textBox.SelectionStart;
            // The proposed file name arrives through the binding before Loaded, so the view model is
            // taken from the DataContext here too.
            _vm ??= (SetFileNameDialogViewModel)DataContext;
            textBox.Text = Regex.Replace(textBox.Text, _vm.RegExPattern, "");
            textBox.SelectionStart = caretIndex;
        }
    }
}
