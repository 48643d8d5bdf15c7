namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes
{
    /// <summary>
    /// The right one user level has on a parameter; a larger value includes the smaller ones, so
    /// ReadWrite also grants Read.
    /// </summary>
    public enum AccessRights
    {
        None = 0,
        Read = 1,
        ReadWrite = 2
    }
}
