namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Device
{
    /// <summary>
    /// How a parameter's value travels on the device link. Legacy devices exchange numbers, floats
    /// and octet strings as ASCII text (the *AsAsciiString types).
    /// </summary>
    public enum DataTypeImatic
    {
        Invalid = 0,
        U8,
        I8,
        U16,
        I16,
        U32,
        I32,
        Float,
        Bool,
        S10,
        S20,
        S30,
        S40,
        Os32,
        Bs16,
        Bs32,
        Bs64,
        DrvCmd,
        Mmss01,
        Ewc,
        IPv4,
        NumericAsAsciiString,
        FloatAsAsciiString,
        OctetStringAsAsciiString
    }
}
