namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
    /// <summary>
    /// Kinds of class chart: event classes drawn on one axis (Combined), spread over stacked
    /// lanes (Spread) or one chart each (Separate); numeric values (Numeric), fuzzy values
    /// (Fuzzy) and plain annotations (Annotation).
    /// </summary>
    public enum ClassChartTypes
    {
        Annotation,
        Combined,
        Spread,
        Separate,
        Numeric,
        Fuzzy
    }
}
