namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject
{
    /// <summary>
    /// ENUM für die verschiedenen Datentypen
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// Numeric values are stored and exchanged, so add new types at the end; U8 and Os128 came
        /// after others this way.
        /// </summary>
        Invalid = 0,
        I16 = 1,
        U16 = 2,
        I32 = 3,
        U32 = 4,
        S10 = 5,
        S20 = 6,
        S30 = 7,
        S40 = 8,
        Bool = 9,
        Enum = 10,
        DrvCmd = 11,
        Os4 = 12,
        Os8 = 13,
        Os16 = 14,
        Os24 = 15,
        Os32 = 16,
        Os48 = 17,
        Os64 = 18,
        Float = 19,
        Decimal = 20,
        Bs16 = 21,
        Bs32 = 22,
        Bs64 = 23,
        Mmss01 = 24,
        Ewc = 25,
        IPv4 = 26,
        U8 = 27,
        Hhmm = 28,
        Os128 = 29,

        // Kinds the value editors (Alrinia.FX.App.Common.WPF.Ui) name that have no Renlanix type
        // number of their own.
        Int8 = 30,
        Percentage = 31,
        OctetString = 32,

        // Names the service protocol (Alrinia.Common.Service.Renlanix) uses for the same codes.
        Unknown = Invalid,
        UInt16 = U16,
        Byte = U8,
        UShort = U16,

        // Kinds the service protocol names that have no Renlanix type number of their own.
        String = 33,
        Text = 34,
        DateTime = 35,
        DateTimeFunction = 36,
        DateTimeCalibration = 37
    }
}
