// Stand-in for WPFFolderBrowser: a folder picker dialog, shown through WPF's OpenFolderDialog.
using Microsoft.Win32;

namespace WPFFolderBrowser
{
    public class WPFFolderBrowserDialog
    {
        /// <summary>Caption of the dialog.</summary>
        public string Title { get; set; }

        /// <summary>The folder the dialog opens in.</summary>
        public string InitialDirectory { get; set; }

        /// <summary>The chosen folder after ShowDialog returned true.</summary>
        public string FileName { get; set; }

        /// <summary>Shows the dialog; true when a folder was chosen (then in FileName), false when cancelled.</summary>
        public bool? ShowDialog()
        {
            var dialog = new OpenFolderDialog
            {
                Title = Title,
                InitialDirectory = InitialDirectory,
                FolderName = FileName ?? string.Empty
            };
            var result = dialog.ShowDialog();
            if (result == true)
                FileName = dialog.FolderName;
            return result;
        }
    }
}
