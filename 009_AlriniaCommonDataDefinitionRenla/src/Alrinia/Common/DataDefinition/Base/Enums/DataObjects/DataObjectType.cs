namespace Alrinia.Common.DataDefinition.Base.Enums.DataObjects
{
    /// <summary>
    /// Kind of data object an error code refers to (the sub-type byte of an EWC code of class
    /// DataObject).
    /// </summary>
    public enum DataObjectType
    {
        Undefined = 0,
        Attribute = 1,
        Interface = 2,
        Command = 3
    }
}
