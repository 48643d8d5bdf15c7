/*
 * Shows a standard open-file dialog configured from FileDialogSettings, for one file or several,
 * and writes the selection back to the caller. Create picks the title, filter, default extension
 * and start folder. The ShowDialog overloads run it, and after a confirmed choice they store the
 * first chosen path through FilePathsConfigProvider, but only when PathKey is not blank and
 * SaveLastFolder is set. The next Create can then start from that stored path.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using WPFFolderBrowser;

using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using SoftwareTexts = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts;

using System.Windows;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File
{
    public static class OpenFileDialogEx
    {
        public static bool ShowDialog(ref string fileName, FileDialogSettings settings)
        {
            return ShowDialog(null, ref fileName, settings);
        }

        public static bool ShowDialog(Window owner, ref string fileName, FileDialogSettings settings)
        {
            var dlg = Create(fileName, settings);

            // ShowDialog returns a nullable bool, so both false and null count as a cancel, and
            // fileName is left as it was.
            if (dlg.ShowDialog(owner) != true)
            {
                return false;
            }

            fileName = dlg.FileName;

            if (!string.IsNullOrWhiteSpace(settings.PathKey) && settings.SaveLastFolder)
            {
                FilePathsConfigProvider.Save(settings.PathKey, fileName);
            }

            return true;
        }

        public static bool ShowDialog(List<string> fileNames, FileDialogSettings dialogSettings)
        {
            return ShowDialog(null, fileNames, dialogSettings);
        }

        public static bool ShowDialog(Window owner, List<string> fileNames, FileDialogSettings dialogSettings)
        {
            // Only the first entry pre-fills the dialog's file name box.
            var fileName = fileNames.Any() ? fileNames[0] : string.Empty;
            var dlg = Create(fileName, dialogSettings, true);

            if (dlg.ShowDialog() != true)
            {
                return false;
            }

            // The caller's list is emptied and refilled only after a confirmed choice; on cancel
            // it stays untouched.
            fileNames.Clear();
            fileNames.AddRange(dlg.FileNames);

            if (!string.IsNullOrWhiteSpace(dialogSettings.PathKey) && dialogSettings.SaveLastFolder)
                FilePathsConfigProvider.Save(dialogSettings.PathKey, dlg.FileNames[0]);

            return true;
        }

        private static OpenFileDialog Create(string fileName, FileDialogSettings settings, bool multiSelect = false)
        {
            // A null or empty title is replaced by a localized default.
            var title = string.IsNullOrEmpty(settings.Title) ? SoftwareTexts.T_CreateSerialNolistScreen_Open_3742 : settings.Title;
            var initialDirectory = settings.InitialDirectory;

            if (!string.IsNullOrWhiteSpace(settings.PathKey) && !settings.OverrideRecentFiles)
            {
                // TryGet writes its out value even when it fails, so this fallback puts the
                // configured folder back. A remembered folder that no longer exists also falls
                // back to the configured folder.
                if (!FilePathsConfigProvider.TryGet(settings.PathKey, out initialDirectory) || !System.IO.Directory.Exists(initialDirectory))
                {
                    initialDirectory = settings.InitialDirectory;
                }
            }

            var dlg = new OpenFileDialog
            {
                Title = title,
                Filter = FileDialogHelper.GetDlgFilterString(FileDialogType.Open, settings.FileExtensionType, settings.FileGroupExtensionType),
                DefaultExt = FileExtensions.GetExtension(settings.DefaultExtension),
                FileName = fileName,
                InitialDirectory = initialDirectory,
                Multiselect = multiSelect,
                CheckPathExists = true,
                RestoreDirectory = false
            };
          
            return dlg;
        }
    }
}
