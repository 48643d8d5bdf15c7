/*
 * Builds the pipe-separated filter string that OpenFileDialogEx puts into the dialog's Filter,
 * made of alternating description and pattern fields. It also looks up the localized descriptions
 * for extension groups and single extensions. GetDlgFilterString writes the group entries first,
 * then one entry per extension. Each description comes from GetDlgText, which reads the
 * TextIdsFileDialogsAttribute on the enum member and resolves its text id through
 * LocalizationService, or returns "???" when the member has no such attribute.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using TextIdsFileDialogsAttribute = Alrinia.Client.Modules.Utils.Common.Logic.Text.TextIdsFileDialogsAttribute;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File
{
    public static class FileDialogHelper
    {
        /// <summary>
        /// Group entries appear only for Open dialogs, so Save dialogs get extension entries alone.
        /// None values are skipped in both lists, and either list may be null or empty. Example:
        /// group G holding extensions A and B, plus extension C, gives "G-text|A;B|C-text (C)|C",
        /// where A, B and C stand for what FileExtensions.GetFilterExtension returns for each.
        /// </summary>
        public static string GetDlgFilterString(FileDialogType dlgType, List<FileExtensionType> fileExtentionTypes, List<FileGroupExtensionType> fileGroupExtensionType = null)
        {
            // A None dialog type yields an empty string before either list is read.
            if (dlgType == FileDialogType.None)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();

            if (dlgType == FileDialogType.Open && fileGroupExtensionType != null && fileGroupExtensionType.Count > 0)
            {
                for (var i = 0; i < fileGroupExtensionType.Count; i++)
                {
                    var fileGroupType = fileGroupExtensionType[i];

                    if (fileGroupType != FileGroupExtensionType.None)
                    {
                        sb.Append(GetDlgText(fileGroupType));
                        sb.Append("|");

                        var fileExtTypes = FileExtensions.GetFileExtensionType(fileGroupType);

                        // The group's patterns share one pattern field, joined by semicolons, so
                        // choosing that entry shows files of every extension in the group.
                        for (var j = 0; j < fileExtTypes.Count; j++)
                        {
                            var fileExtType = fileExtTypes[j];

                            if (fileExtType != FileExtensionType.None)
                            {
                                sb.Append(FileExtensions.GetFilterExtension(fileExtType));

                                if (j < fileExtTypes.Count - 1)
                                {
                                    sb.Append(";");
                                }
                            }
                        }

                        // The closing pipe is written only when a later non-None group follows, so
                        // the string does not end in a separator when the trailing groups are
                        // None.
                        if (fileGroupExtensionType.Skip(i + 1).Any(g => g != FileGroupExtensionType.None))
                        {
                            sb.Append("|");
                        }
                    }
                }
            }

            if (fileExtentionTypes != null && fileExtentionTypes.Count > 0)
            {
                // This separator goes between the group entries and the extension entries. It is
                // skipped when every extension is None, because those entries add nothing.
                if (sb.Length > 0 && fileExtentionTypes.Any(e => e != FileExtensionType.None))
                {
                    sb.Append("|");
                }

                for (var i = 0; i < fileExtentionTypes.Count; i++)
                {
                    var fileExtType = fileExtentionTypes[i];

                    if (fileExtType != FileExtensionType.None)
                    {
                        // The same pattern fills both the parenthesised hint in the description
                        // and the pattern field, giving "text (pattern)|pattern".
                        var ext = FileExtensions.GetFilterExtension(fileExtType);
                        sb.Append(GetDlgText(fileExtType, dlgType));
                        sb.Append(" (" + ext + ")");
                        sb.Append("|");
                        sb.Append(ext);

                        // This uses the same look-ahead as the groups, so no pipe follows the last
                        // real extension.
                        if (fileExtentionTypes.Skip(i + 1).Any(e => e != FileExtensionType.None))
                        {
                            sb.Append("|");
                        }
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Group entries only appear in Open dialogs, so a group always uses its
        /// OpenFileDialogTxtId.
        /// </summary>
        public static string GetDlgText(this FileGroupExtensionType fileGroupExtensionType)
        {
            var textIds = EnumHelper<FileGroupExtensionType>.GetAttribute(fileGroupExtensionType, typeof(TextIdsFileDialogsAttribute)) as TextIdsFileDialogsAttribute;

            if (textIds != null)
            {
                return Localization.Common.Logic.Service.LocalizationService.Instance.GetText(textIds.OpenFileDialogTxtId);
            }

            return "???";
        }

        /// <summary>
        /// Picks the Open or Save text id from the extension's attribute; any other dialog type
        /// gets an empty description.
        /// </summary>
        public static string GetDlgText(this FileExtensionType fileExtensionType, FileDialogType dlgType)
        {
            if (dlgType == FileDialogType.Open)
            {
                return fileExtensionType.GetOpenDlgText();
            }

            return dlgType == FileDialogType.Save
                ? fileExtensionType.GetSaveDlgText()
                : string.Empty;
        }

        private static string GetOpenDlgText(this FileExtensionType fileExtensionType)
        {
            var textIds = EnumHelper<FileExtensionType>.GetAttribute(fileExtensionType, typeof(TextIdsFileDialogsAttribute)) as TextIdsFileDialogsAttribute;

            if (textIds != null)
            {
                return Localization.Common.Logic.Service.LocalizationService.Instance.GetText(textIds.OpenFileDialogTxtId);
            }

            return "???";
        }

        private static string GetSaveDlgText(this FileExtensionType fileExtensionType)
        {
            var textIds = EnumHelper<FileExtensionType>.GetAttribute(fileExtensionType, typeof(TextIdsFileDialogsAttribute)) as TextIdsFileDialogsAttribute;

            if (textIds != null)
            {
                return Localization.Common.Logic.Service.LocalizationService.Instance.GetText(textIds.SaveFileDialogTxtId);
            }

            return "???";
        }
    }
}
