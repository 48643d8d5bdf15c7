/*
 * Carries one decoded record: its timestamp, object ID, type byte, value rendered as text, and
 * whether its status byte marked it valid.
 */
using System;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    public class LtrRecordItem
    {
        public DateTime Timestamp { get; set; }
        public ushort Id { get; set; }
        public byte Type { get; set; }
        public string Data { get; set; }
        public bool Status { get; set; }
    }
}
