namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes
{
    /// <summary>
    /// How a parameter is edited: a plain edit field, a list of named values or a time field.
    /// </summary>
    public enum ParameterType
    {
        Editfield = 0,
        Listfield,
        TimeEditField
    }
}
