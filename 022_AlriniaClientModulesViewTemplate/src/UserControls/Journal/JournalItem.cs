/*
 * Holds one journal entry: its type, message and time stamp are fixed at construction, and Tag is
 * settable caller data. JournalItemTypeString gives the type as text, which the grid filter in
 * JournalUserControl compares with the enum names.
 */
using System;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.Journal
{
    public class JournalItem
    {
        public string Message { get; }

        public JournalItemType JournalItemType { get; }

        public DateTime TimeStamp { get; }

        public object Tag { get; set; }

        public string JournalItemTypeString => JournalItemType.ToString();

        public JournalItem(JournalItemType journalItemType, string message, DateTime timeStamp)
        {
            JournalItemType = journalItemType;
            Message = message;
            TimeStamp = timeStamp;
        }

        public JournalItem(JournalItemType journalItemType, string message)
        {
            JournalItemType = journalItemType;
            Message = message;
            // Uses local time at the moment of construction, so entries made by the view model's
            // Add methods are stamped when they are added.
            TimeStamp = DateTime.Now;
        }

        public override string ToString() => $"{Message} {Tag}";
    }
}
