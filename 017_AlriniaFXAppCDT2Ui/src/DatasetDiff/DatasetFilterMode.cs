namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    public enum DatasetFilterMode
    {
        All,
        EqualEntries,
        DifferentEntries,
    }
}
