/*
 * Opens a folder-picker dialog whose start folder comes from a path remembered under an optional
 * key, then the caller's path, then the user's Personal folder. Both public overloads go through
 * the ref overload, which builds the dialog via Create, shows it, and on success writes the chosen
 * folder back to the caller and to the path store.
 */
using System;
using System.IO;
using System.Windows;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using WPFFolderBrowser;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder
{
    public static class FolderBrowserEx
    {
        public static bool ShowDialog(Environment.SpecialFolder initialFolder, out string selectedPath, string title = null, string pathKey = null)
        {
            selectedPath = Environment.GetFolderPath(initialFolder);

            return ShowDialog(ref selectedPath, title, pathKey);
        }

        public static bool ShowDialog(ref string path, string title = null, string pathKey = null)
        {
            // Create already rewrites path to the resolved start folder, so after a cancel the
            // caller's variable holds that folder rather than its original value.
            var dialog = Create(ref path, title ,pathKey);

            bool? result = dialog.ShowDialog();
            if (result == false)
            {
                return false;
            }

            path = dialog.FileName;

            if (!string.IsNullOrWhiteSpace(pathKey))
            {
                FilePathsConfigProvider.Save(pathKey, path);
            }

            return true;
        }

        private static WPFFolderBrowserDialog Create(ref string path, string title, string pathKey = null)
        {
            title = string.IsNullOrEmpty(title) ? Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_CreateSerialNolistScreen_Open_3742 : title;

            string defaultPath = path;

            if (!string.IsNullOrWhiteSpace(pathKey))
            {
                FilePathsConfigProvider.TryGet(pathKey, out path);
            }

            // Directory.Exists is false for null or empty, so a missing stored value also lands
            // here; e.g. stored D:\Old deleted and caller passed existing C:\Data opens at
            // C:\Data.
            if (!Directory.Exists(path))
            {
                path = Directory.Exists(defaultPath) ? defaultPath : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            var dialog = new WPFFolderBrowserDialog
            {
                Title = title,
                InitialDirectory = path
            };

            return dialog;
        }
    }
}
