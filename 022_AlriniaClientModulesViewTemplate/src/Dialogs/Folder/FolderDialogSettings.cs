/*
 * Holds the start folder, path key and title for a folder dialog, checking the start folder as it
 * is set so that one that does not exist is replaced by the user's Personal folder.
 */
using System;
using System.IO;
using System.Windows;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder
{
    public class FolderDialogSettings
    {
        public string InitialDirectory
        {
            get => _initialDirectory;
            private set
            {
                // Example: a value of X:\missing, or null, stores the Personal folder path
                // instead.
                _initialDirectory = Directory.Exists(value) ? value : Environment.GetFolderPath(_fallbackInitilaFolder);
            }
        }

        public string PathKey { get; }
        public string Title { get; }

        /// <summary>
        /// Field initializers run before any constructor body, so this fallback is already set when
        /// the constructors call the InitialDirectory setter.
        /// </summary>
        private Environment.SpecialFolder _fallbackInitilaFolder = Environment.SpecialFolder.Personal;
        private string _initialDirectory;

        public FolderDialogSettings()
        {
            InitialDirectory = Environment.GetFolderPath(_fallbackInitilaFolder);
        }

        public FolderDialogSettings(Environment.SpecialFolder initialDirectory, string pathKey)
        {
            InitialDirectory = Environment.GetFolderPath(initialDirectory);
            PathKey = pathKey;
        }
        public FolderDialogSettings(string initialDirectory, string pathKey)
        {
            InitialDirectory = initialDirectory;
            PathKey = pathKey;
        }
        /// <summary>
        /// Title is assigned after the chained constructor runs; the two-argument constructors
        /// leave it null.
        /// </summary>
        public FolderDialogSettings(string initialDirectory, string pathKey, string title) : this(initialDirectory, pathKey)
        {
            Title = title;
        }

        public FolderDialogSettings(Environment.SpecialFolder initialDirectory, string pathKey, string title) : this(initialDirectory, pathKey)
        {
            Title = title;
        }

    }
}
