/*
 * Kinds of file dialog, with None as the zero default value.
 */
namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;

public enum FileDialogType
    {
        None,
        Open,
        Save
    }
