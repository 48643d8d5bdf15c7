/*
 * Code-behind for the new-folder dialog. On load it focuses the name box and selects its text. On
 * each text change it strips every character except ASCII letters, digits and underscore.
 */
using System;
using System.Windows;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight.Ioc;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.Views
{
    public partial class NewFolderDialog
    {
        public NewFolderDialog()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            NewFolderNameTextBox.Focus();
            // Queued on the dispatcher rather than run directly, so the selection happens after
            // the current load handling finishes.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                NewFolderNameTextBox.SelectAll(); //highlight whole content so user can overwrite it
            }));
        }

        private void NewFolderNameTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = (TextBox)sender;
            // Assigning Text resets the caret, so the index saved before filtering is put back.
            int selectionStart = tb.SelectionStart;
            tb.Text = Regex.Replace(tb.Text, "[^0-9a-zA-Z_]", ""); //allow only those chars
            tb.SelectionStart = selectionStart;
        }
    }
}
