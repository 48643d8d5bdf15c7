namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes
{
    /// <summary>
    /// The DATATYPE attribute of a parameter, as written in the data definition XML.
    /// </summary>
    public enum DataType
    {
        None = 0,
        Bool,
        Int8,
        Uint8,
        Int16,
        Uint16,
        Int32,
        Uint32,
        FloatingPoint,
        VisibleString,
        OctedString,
        TimeDifference,
        Date
    }
}
