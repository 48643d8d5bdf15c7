namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Models
{
    /// <summary>
    /// One release note.
    /// </summary>
    public class ReleaseInfoNote
    {
        public int NoteId { get; }

        public string NoteType { get; }

        public string Text { get; }

        public ReleaseInfoNote(int noteId, string noteType, string text)
        {
            NoteId = noteId;
            NoteType = noteType;
            Text = text;
        }
    }
}
