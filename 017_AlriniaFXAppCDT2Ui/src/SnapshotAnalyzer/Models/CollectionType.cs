namespace Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Models
{
    public enum CollectionType
    {
        Ac1,
        Ac2,
    }
}
