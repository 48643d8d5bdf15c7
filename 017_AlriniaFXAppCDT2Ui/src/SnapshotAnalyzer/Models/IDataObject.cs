namespace Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Models
{
    /// <summary>
    /// A data object (AC1 parameter or AC2 long-term recording element) that can be picked for the
    /// snapshot analysis. Added mirrors whether it is in the selected list.
    /// </summary>
    public interface IDataObject
    {
        string Identifier { get; }

        bool Added { get; set; }
    }
}
