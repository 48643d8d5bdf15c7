namespace Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Models
{
    public enum OutputType
    {
        Xlsx = 1,
        Csv = 2,
    }
}
