namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes
{
    /// <summary>
    /// Markers listed in the FLAGS attribute of a parameter.
    /// </summary>
    public enum Flags
    {
        /// <summary>
        /// The parameter is not written to a parameter file.
        /// </summary>
        NotPersistent
    }
}
