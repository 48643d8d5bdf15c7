/*
 * Shows the Win32 save dialog set up from FileDialogSettings and makes sure the returned name ends
 * in an allowed extension. Create picks the start folder the same way as the open dialog.
 * ShowDialog stores the chosen folder, then appends an extension when the typed one matches none
 * of the types.
 */
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Microsoft.Win32;
using SoftwareTexts = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts;

using System.Windows;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File
{
    public static class SaveFileDialogEx
    {
        public static bool ShowDialog(ref string fileName, FileDialogSettings settings)
        {
            return ShowDialog(null, ref fileName, settings);
        }

        public static bool ShowDialog(Window owner, ref string fileName, FileDialogSettings settings)
        {
            var dlg = Create(fileName, settings);
            var dlgResult = false;

            // Any exception here, including the cast failing on a null result, leaves dlgResult
            // false and is handled as a cancel.
            try
            {
                dlgResult = (bool)dlg.ShowDialog(owner);
            }
            catch
            {
                // ignored
            }

            if (!dlgResult)
            {
                return false;
            }

            // Path.GetExtension returns the dot-prefixed extension, or an empty string when there
            // is none.
            var extension = Path.GetExtension(dlg.FileName);

            fileName = dlg.FileName;

            if (!string.IsNullOrWhiteSpace(settings.PathKey) && settings.SaveLastFolder)
            {
                FilePathsConfigProvider.Save(settings.PathKey, fileName);
            }

            // With one type, its extension is forced. != is case-sensitive, so a.CSV checked
            // against .csv still gets .csv appended, giving a.CSV.csv.
            if (settings.FileExtensionType.Count == 1)
            {
                var requiredExtension = settings.FileExtensionType[0].GetDotExtension();

                if (requiredExtension != extension)
                {
                    fileName += requiredExtension;
                }
            }
            else
            {
                if (settings.FileExtensionType.All(x => x.GetDotExtension() != extension))
                {
                    // FilterIndex is 1-based, and the save filter lists the types in list order,
                    // so the chosen filter's type supplies the extension.
                    fileName += settings.FileExtensionType[dlg.FilterIndex - 1].GetDotExtension();
                }
            }

            return true;
        }

        private static SaveFileDialog Create(string fileName, FileDialogSettings settings)
        {
            var title = string.IsNullOrEmpty(settings.Title) ? SoftwareTexts.T_CreateSerialNolistScreen_SaveAs_3744 : settings.Title;
            var initialDirectory = settings.InitialDirectory;

            if (!string.IsNullOrWhiteSpace(settings.PathKey) && !settings.OverrideRecentFiles)
            {
                if (!FilePathsConfigProvider.TryGet(settings.PathKey, out initialDirectory) || !System.IO.Directory.Exists(initialDirectory))
                {
                    initialDirectory = settings.InitialDirectory;
                }
            }

            // Groups are not passed, and CheckFileExists is off because the target file may not
            // exist yet.
            var dlg = new SaveFileDialog
            {
                Title = title,
                Filter = FileDialogHelper.GetDlgFilterString(FileDialogType.Save, settings.FileExtensionType),
                DefaultExt = FileExtensions.GetExtension(settings.DefaultExtension),
                FileName = fileName,
                InitialDirectory = initialDirectory,
                RestoreDirectory = false,
                AddExtension = true,
                CheckPathExists = true,
                CheckFileExists = false,
                OverwritePrompt = settings.ShowOverwritePrompt
            };

            return dlg;
        }


    }




}
