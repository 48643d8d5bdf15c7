/*
 * Holds the options a file dialog is built from, on top of the folder dialog settings it extends:
 * allowed extensions and extension groups, the default extension, the overwrite prompt, and
 * whether the chosen folder is remembered under the path key. OpenFileDialogEx reads these to fill
 * in the filter, default extension and start folder. The constructors chain into each other, and
 * each overload sets only the options it takes. Values that are not passed stay at their initial
 * values: empty lists, SaveLastFolder true, IllegalChars null and OverrideRecentFiles false.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File
{
    public class FileDialogSettings : FolderDialogSettings
    {
        /// <summary>
        /// The four constructors without extensions leave both lists empty, so GetDlgFilterString
        /// returns an empty filter for them.
        /// </summary>
        public FileDialogSettings(Environment.SpecialFolder initialDirectory, string pathKey, bool showOverwritePrompt = true) :
            base(initialDirectory, pathKey)
        {
            ShowOverwritePrompt = showOverwritePrompt;
        }

        public FileDialogSettings(string initialDirectory, string pathKey, bool showOverwritePrompt = true) :
            base(initialDirectory, pathKey)
        {
            ShowOverwritePrompt = showOverwritePrompt;
        }

        public FileDialogSettings(string initialDirectory, string pathKey, string title, bool showOverwritePrompt = true) : 
            base(initialDirectory, pathKey, title)
        {
            ShowOverwritePrompt = showOverwritePrompt;
        }

        public FileDialogSettings(Environment.SpecialFolder initialDirectory, string pathKey, string title, bool showOverwritePrompt = true) :
            base(initialDirectory, pathKey, title)
        {
            ShowOverwritePrompt = showOverwritePrompt;
        }

        /// <summary>
        /// Chains to the title constructor and then overwrites that constructor's default prompt
        /// with the caller's value. The extension is added to the list the initializer created and
        /// also becomes the default.
        /// </summary>
        public FileDialogSettings(string initialDirectory, string pathKey, FileExtensionType fileExtensionType, string title = null, bool showOverwritePrompt = true, bool saveRecentlySelectedDirectory = true, char[] illegalChars = null, bool overrideRecentFiles = false) : 
            this(initialDirectory, pathKey, title)
        {
            FileExtensionType.Add(fileExtensionType);
            DefaultExtension = fileExtensionType;
            ShowOverwritePrompt = showOverwritePrompt;
            SaveLastFolder = saveRecentlySelectedDirectory;
            IllegalChars = illegalChars;
            OverrideRecentFiles = overrideRecentFiles;
        }

        /// <summary>
        /// Unlike the string-folder overload, this one takes no remember-folder, illegal-characters
        /// or override options, so those keep their initial values.
        /// </summary>
        public FileDialogSettings(Environment.SpecialFolder initialDirectory, string pathKey, FileExtensionType fileExtensionType, string title = null, bool showOverwritePrompt = true) :
            this(initialDirectory, pathKey, title, showOverwritePrompt)
        {
            FileExtensionType.Add(fileExtensionType);
            DefaultExtension = fileExtensionType;
        }

        /// <summary>
        /// The caller's list object itself is stored, so later changes to it show up in the dialog
        /// filter. DefaultExtension takes the list's first element, or the enum's zero value for an
        /// empty list. A null list makes FirstOrDefault throw ArgumentNullException.
        /// </summary>
        public FileDialogSettings(string initialDirectory, string pathKey, List<FileExtensionType> fileExtensionType, string title = null, bool showOverwritePrompt = true, bool saveRecentlySelectedDirectory = true, char[] illegalChars = null, bool overrideRecentFiles = false) :
            this(initialDirectory, pathKey, title, showOverwritePrompt)
        {
            FileExtensionType = fileExtensionType;
            DefaultExtension = System.Linq.Enumerable.FirstOrDefault(fileExtensionType);
            SaveLastFolder = saveRecentlySelectedDirectory;
            IllegalChars = illegalChars;
            OverrideRecentFiles = overrideRecentFiles;
        }

        public FileDialogSettings(Environment.SpecialFolder initialDirectory, string pathKey, List<FileExtensionType> fileExtensionType, string title = null, bool showOverwritePrompt = true, bool saveLastFolder = true) :
            this(initialDirectory, pathKey, title, showOverwritePrompt)
        {
            FileExtensionType = fileExtensionType;
            DefaultExtension = System.Linq.Enumerable.FirstOrDefault(fileExtensionType);
            SaveLastFolder = saveLastFolder;
        }

        /// <summary>
        /// Runs the list constructor first, then replaces the empty group list with the caller's
        /// list. The filter builder reads the group list only for Open dialogs.
        /// </summary>
        public FileDialogSettings(string initialDirectory, string pathKey, List<FileExtensionType> fileExtensionType, List<FileGroupExtensionType> fileGroupExtensionType, string title = null, bool showOverwritePrompt = true, bool saveRecentlySelectedDirectory = true, char[] illegalChars = null, bool overrideRecentFiles = false) :
            this(initialDirectory, pathKey, fileExtensionType, title, showOverwritePrompt, saveRecentlySelectedDirectory, illegalChars, overrideRecentFiles)
        {
            FileGroupExtensionType = fileGroupExtensionType;
        }

        public FileDialogSettings(Environment.SpecialFolder initialDirectory, string pathKey, List<FileExtensionType> fileExtensionType, List<FileGroupExtensionType> fileGroupExtensionType, string title = null, bool showOverwritePrompt = true) :
            this(initialDirectory, pathKey, fileExtensionType, title, showOverwritePrompt)
        {
            FileGroupExtensionType = fileGroupExtensionType;
        }

        /// <summary>
        /// Resolves to the single-extension constructor above, then appends the group to the
        /// initially empty group list. The SpecialFolder overload below does the same.
        /// </summary>
        public FileDialogSettings(string initialDirectory, string pathKey, FileExtensionType fileExtensionType,
            FileGroupExtensionType fileGroupExtensionType, string title = null,
            bool showOverwritePrompt = true) :
            this(initialDirectory, pathKey, fileExtensionType, title, showOverwritePrompt)
        {
            FileGroupExtensionType.Add(fileGroupExtensionType);
        }

        public FileDialogSettings(Environment.SpecialFolder initialDirectory, string pathKey, FileExtensionType fileExtensionType,
            FileGroupExtensionType fileGroupExtensionType, string title = null,
            bool showOverwritePrompt = true) :
            this(initialDirectory, pathKey, fileExtensionType, title, showOverwritePrompt)
        {
            FileGroupExtensionType.Add(fileGroupExtensionType);
        }

        /// <summary>
        /// Set only from a single-extension argument or from the first element of an extension
        /// list; OpenFileDialogEx turns it into the dialog's DefaultExt.
        /// </summary>
        public FileExtensionType DefaultExtension { get; }
        public bool ShowOverwritePrompt { get; }
        /// <summary>
        /// Whether the dialogs store the chosen folder under PathKey for the next time; true unless
        /// a constructor is told otherwise.
        /// </summary>
        public bool SaveLastFolder { get; } = true;
        /// <summary>
        /// Characters a file name may not contain; null for none.
        /// </summary>
        public char[] IllegalChars { get; }
        /// <summary>
        /// True: the dialogs open in InitialDirectory even when a folder is remembered under
        /// PathKey.
        /// </summary>
        public bool OverrideRecentFiles { get; }
        /// <summary>
        /// The list-taking constructors replace this list as a whole, while the single-value ones
        /// append to it. Both lists may hold None entries, which the filter builder skips.
        /// </summary>
        public List<FileExtensionType> FileExtensionType { get; } = new List<FileExtensionType>();
        public List<FileGroupExtensionType> FileGroupExtensionType { get; } = new List<FileGroupExtensionType>();


    }

}
