namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Outcome of one rule: OK, an error pending, or why the rule could not be analysed.
    /// </summary>
    public enum AnalyzationResultType
    {
        OK,
        ErrorPending,
        MissingValues,
        OutOfRange,
        ValueCouldNotBeParsed,
        VersionHasWrongFormat,
        ConfigFileNotAvailable,
        EventlogFileNotAvailable,
        ChartFileNotAvailable,
        ActuatorNameNotDefined,
        Exception
    }
}
