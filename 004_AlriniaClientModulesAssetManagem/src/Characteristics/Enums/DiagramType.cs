namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums
{
    /// <summary>
    /// How a chart file is drawn: as a curve over its x axis, or as a histogram whose bars sit on
    /// the middle of their bins.
    /// </summary>
    public enum DiagramType
    {
        DiagramCurve,
        Histogram
    }
}
