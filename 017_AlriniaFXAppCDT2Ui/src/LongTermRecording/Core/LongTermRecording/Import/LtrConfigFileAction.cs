namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    /// <summary>
    /// One data object the long-term recording records: its type code and id, the pair the
    /// records of the data files carry.
    /// </summary>
    public class LtrConfigFileAction
    {
        public ushort DoType { get; set; }

        public ushort DoId { get; set; }
    }
}
