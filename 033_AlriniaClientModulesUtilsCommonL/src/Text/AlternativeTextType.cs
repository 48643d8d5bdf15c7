namespace Alrinia.Client.Modules.Utils.Common.Logic.Text
{
    /// <summary>
    /// Product-specific text set; Base uses the common texts, the others add their product suffix.
    /// </summary>
    public enum AlternativeTextType
    {
        Base,
        Tigron,
        Profox,
        RSTX100,
        None,
        Normal,
        Smart,
        Midi,
        Rotary,
    }
}
