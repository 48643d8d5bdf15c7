// Stand-in for WPFFolderBrowser: a folder picker dialog, shown through WPF's OpenFolderDialog.
using System.Windows;
using Microsoft.Win32;

namespace WPFFolderBrowser
{
    public class WPFFolderBrowserDialog
    {
        public WPFFolderBrowserDialog()
        {
        }

        /// <summary>Creates the dialog with the given caption.</summary>
        public WPFFolderBrowserDialog(string title)
        {
            Title = title;
        }

        /// <summary>Caption of the dialog.</summary>
        public string Title { get; set; }

        /// <summary>The folder the dialog opens in.</summary>
        public string InitialDirectory { get; set; }

        /// <summary>The chosen folder after ShowDialog returned true.</summary>
        public string FileName { get; set; }

        /// <summary>Shows the dialog; true when a folder was chosen (then in FileName), false when cancelled.</summary>
        public bool? ShowDialog()
        {
            return ShowDialog(null);
        }

        /// <summary>As ShowDialog, with the dialog owned by the given window (none when null).</summary>
        public bool? ShowDialog(Window owner)
        {
            var dialog = new OpenFolderDialog
            {
                Title = Title,
                InitialDirectory = InitialDirectory,
                FolderName = FileName ?? string.Empty
            };
            var result = owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
            if (result == true)
                FileName = dialog.FolderName;
            return result;
        }
    }
}
