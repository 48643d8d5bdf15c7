namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    /// <summary>
    /// Kind of editor a dataset comparison column shows. Its name plus "ColumnTemplate" is the
    /// resource key of the column's template (see ColumnTemplateSelector).
    /// </summary>
    public enum SettingsType
    {
        Default
    }
}
