/*
 * Attribute for enums, fields or properties that carries two text ids, one for an open-file dialog
 * and one for a save-file dialog. Both are set by the constructor and stay writable.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Text
{
    [System.AttributeUsage(System.AttributeTargets.Enum | System.AttributeTargets.Field | System.AttributeTargets.Property)]
    public class TextIdsFileDialogsAttribute : System.Attribute
    {
        public string OpenFileDialogTxtId { get; set; }

        public string SaveFileDialogTxtId { get; set; }


        public TextIdsFileDialogsAttribute(string openFileDialogTxtId, string saveFileDialogTxtId)
        {
            OpenFileDialogTxtId     = openFileDialogTxtId;
            SaveFileDialogTxtId     = saveFileDialogTxtId;
        }
    }
}
