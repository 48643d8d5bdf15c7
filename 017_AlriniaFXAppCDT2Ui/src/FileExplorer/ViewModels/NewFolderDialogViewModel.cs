/*
 * Backs a dialog that asks for a new subfolder name under a device folder and reports problems
 * through INotifyDataErrorInfo. The constructor sets the allowed name length from the parent path
 * length. Each assignment of a different NewFolderName reruns validation, which clears the old
 * messages and adds one for each failed check. Each add or clear recomputes HasErrors and raises
 * ErrorsChanged, and OK stays disabled while errors exist or no name length is left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Device;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.ViewModels
{
    public class NewFolderDialogViewModel : BaseWindowViewModel, INotifyDataErrorInfo
    {
        /// <summary>
        /// Maps a property name to its messages. A key exists only while it holds at least one
        /// message, because ClearErrors removes the whole key and AddError fills a new list right
        /// after creating it.
        /// </summary>
        private readonly Dictionary<string, List<string>> _errorsByPropertyName = new Dictionary<string, List<string>>();
        private readonly FileSystemItemDeviceFolder _parent;
        private string _newFolderName;
        private bool _hasErrors;

        public NewFolderDialogViewModel()
        {
            // Works only under the designer; at runtime the parameterized constructor must be
            // used.
            if (!IsInDesignModeStatic)
                throw new InvalidOperationException("this constructor is for design time purposes only");
        }

        public NewFolderDialogViewModel(FileSystemItemDeviceFolder parent, bool isExtendedFileSystemSupported)
        {
            IsExtendedFileSystemSupported = isExtendedFileSystemSupported;
            _parent = parent;

            // Example: a parent FullName of 20 characters leaves 256 - 20 - 1 = 235. With extended
            // support the limit is 235; otherwise Math.Min gives 8. A parent of 260 characters
            // gives -5, which is clamped to 0 and blocks OK.
            int remaining = 256 - parent.FullName.Length - 1; //1 for the '\' sign between parent and child path
            if (remaining < 0)
                remaining = 0;

            MaxFolderNameLength = isExtendedFileSystemSupported ? remaining : Math.Min(8, remaining);
        }

        protected override bool CloseOKCanExecute()
        {
            return !HasErrors && MaxFolderNameLength > 0;
        }

        public string NewFolderName
        {
            get
            {
                return _newFolderName;
            }
            set
            {
                if (value == _newFolderName)
                    return;

                _newFolderName = value;
                // Errors are updated before the change notification, so PropertyChanged handlers
                // already see the new error state.
                ValidateNewFolderName(_newFolderName);
                RaisePropertyChanged(() => NewFolderName);
            }
        }

        public bool HasErrors
        {
            get { return _hasErrors; }
            private set
            {
                if (value == _hasErrors)
                    return;

                _hasErrors = value;
                RaisePropertyChanged(() => HasErrors);
            }
        }
        public bool IsExtendedFileSystemSupported { get; }

        public int MaxFolderNameLength { get; }


        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        
        public IEnumerable GetErrors(string propertyName)
        {
            // An unknown property name yields null rather than an empty sequence.
            return _errorsByPropertyName.TryGetValue(propertyName, out var errors) ? errors : null;
        }

        private void OnErrorsChanged(string propertyName)
        {
            // Because of the dictionary's invariant, "any key left" is the same as "any message
            // exists".
            HasErrors = _errorsByPropertyName.Any();
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        private void ValidateNewFolderName(string newFolderName)
        {
            ClearErrors(nameof(NewFolderName));

            if (string.IsNullOrWhiteSpace(newFolderName))
                AddError(nameof(NewFolderName), SoftwareTexts.T_FileExplorer_NewDirectoryNoNameGiven);

            // A null name is already reported by the blank check, so the length check skips it.
            // Several messages can be present at once, such as a too-long name that also matches a
            // sibling.
            if (newFolderName != null && newFolderName.Length > MaxFolderNameLength)
                AddError(nameof(NewFolderName), SoftwareTexts.T_FileExplorer_GivenDirNameExceedsMaxPathLength.Replace("$LENGTH$", MaxFolderNameLength.ToString(CultureInfo.CurrentUICulture)));

            // Only sibling folders count, and names are compared with case-sensitive string
            // equality, so "Data" does not clash with "data".
            if (_parent.Children.Where(x => x is FileSystemItemDeviceFolder).Cast<FileSystemItemDeviceFolder>().Any(x => x.Name == newFolderName))
                AddError(nameof(NewFolderName), SoftwareTexts.T_FileExplorer_NewDirectorySubDirectoryAlreadyExists.Replace("$NEWFOLDERNAME$", newFolderName));
        }

        private void AddError(string propertyName, string error)
        {
            if (!_errorsByPropertyName.ContainsKey(propertyName))
                _errorsByPropertyName[propertyName] = new List<string>();

            // The same message is never stored twice, and ErrorsChanged fires once for each newly
            // added message.
            if (!_errorsByPropertyName[propertyName].Contains(error))
            {
                _errorsByPropertyName[propertyName].Add(error);
                OnErrorsChanged(propertyName);
            }
        }

        private void ClearErrors(string propertyName)
        {
            if (_errorsByPropertyName.ContainsKey(propertyName))
            {
                _errorsByPropertyName.Remove(propertyName);
                OnErrorsChanged(propertyName);
            }
        }
    }
}
