namespace Alrinia.Client.Modules.DataDefinition.FX.View.DataObjects.Templates
{
    /// <summary>
    /// Application-wide switches of the data object templates, set once at start-up.
    /// </summary>
    public static class DataObjectTemplateConstants
    {
        /// <summary>
        /// Whether data object templates show their navigation buttons.
        /// </summary>
        public static bool ShowNavigationButtons { get; set; }
    }
}
