using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

// Implements the types of "DataType" that are supported, with the corresponding byte count.
public enum DataTypeRenlanix
{
    /// <summary>
    /// Invalid has no size attribute, so any size lookup must handle its absence.
    /// </summary>
    Invalid = 0,
    [DataTypeSize(1)] U8 = 1,
    [DataTypeSize(2)] I16 = 2,
    [DataTypeSize(2)] U16 = 3,
    [DataTypeSize(4)] I32 = 4,
    [DataTypeSize(4)] U32 = 5,
    /// <summary>
    /// String sizes are two bytes more than the character count in the name: S10 takes 12, S40
    /// takes 42.
    /// </summary>
    [DataTypeSize(12)] S10 = 6,
    [DataTypeSize(22)] S20 = 7,
    [DataTypeSize(32)] S30 = 8,
    [DataTypeSize(42)] S40 = 9,
    /// <summary>
    /// Bool occupies two bytes on the wire, not one.
    /// </summary>
    [DataTypeSize(2)] Bool = 10,

    /// <summary>
    /// Value 11 is left unused here, so the numbers after it stay fixed to the device.
    /// </summary>
    [DataTypeSize(4)] DrvCmd = 12,
    /// <summary>
    /// For the Os types the number in the name is the byte count: Os24 takes 24 bytes.
    /// </summary>
    [DataTypeSize(4)] Os4 = 13,
    [DataTypeSize(8)] Os8 = 14,
    [DataTypeSize(16)] Os16 = 15,
    [DataTypeSize(24)] Os24 = 16,
    [DataTypeSize(32)] Os32 = 17,
    [DataTypeSize(48)] Os48 = 18,
    [DataTypeSize(64)] Os64 = 19,
    [DataTypeSize(4)] Float = 20,

    /// <summary>
    /// Value 21 is left unused; there is no Decimal entry.
    /// </summary>
    [DataTypeSize(2)] Bs16 = 22,
    [DataTypeSize(4)] Bs32 = 23,
    [DataTypeSize(8)] Bs64 = 24,
    /// <summary>
    /// Mmss01 takes two bytes, unlike the four-byte Ewc and IPv4.
    /// </summary>
    [DataTypeSize(2)] Mmss01 = 25,
    [DataTypeSize(4)] Ewc = 26,
    [DataTypeSize(4)] IPv4 = 27,

    /// <summary>
    /// Values 29 and later are unused, so Os128 is 28 here but 29 in DataType.
    /// </summary>
    [DataTypeSize(128)] Os128 = 28,

    // Types the service converters (Alrinia.Common.Service.Renlanix) name that had no code here.
    [DataTypeSize(2)] Enum = 29,
    [DataTypeSize(4)] Decimal = 30,
    [DataTypeSize(4)] Hhmm = 31,
    // Type the asset-management event log (004) gives an analog setpoint command: the two-byte raw
    // setpoint word of the command.
    [DataTypeSize(2)] Analog = 32,

    // Boolean codes, stored as four-byte unsigned values (see DataTypeHelper.IsBoolean).
    [DataTypeSize(4)] DIP = 11,
    [DataTypeSize(4)] BOT = 21,

    // Other spellings of the same codes.
    [DataTypeSize(2)] Boolean = Bool,
    [DataTypeSize(4)] DrvCmd4 = DrvCmd,
    [DataTypeSize(4)] OS4 = Os4,
    [DataTypeSize(8)] OS8 = Os8,
    [DataTypeSize(16)] OS16 = Os16,
    [DataTypeSize(24)] OS24 = Os24,
    [DataTypeSize(32)] OS32 = Os32,
    [DataTypeSize(48)] OS48 = Os48,
    [DataTypeSize(64)] OS64 = Os64,
    [DataTypeSize(128)] OS128 = Os128,
    [DataTypeSize(2)] BS16 = Bs16,
    [DataTypeSize(4)] BS32 = Bs32,
    [DataTypeSize(8)] BS64 = Bs64,
    [DataTypeSize(4)] IPV4 = IPv4,
    [DataTypeSize(4)] Ipv4 = IPv4,

    // HART names of the same codes (field device data of the HART service, 049 HartDefTypes).
    [DataTypeSize(1)] UINT8 = U8,
    [DataTypeSize(2)] INT16 = I16,
    [DataTypeSize(2)] UINT16 = U16,
    [DataTypeSize(4)] INT32 = I32,
    [DataTypeSize(4)] UINT32 = U32,
    [DataTypeSize(2)] BITFIELD_16 = Bs16,
    [DataTypeSize(4)] BITFIELD_32 = Bs32,
    [DataTypeSize(2)] BITENUM_16 = Enum,
    [DataTypeSize(12)] VisibleString8 = S10,
    [DataTypeSize(22)] VisibleString16 = S20,
    [DataTypeSize(32)] VisibleString24 = S30,
    [DataTypeSize(42)] VisibleString32 = S40,
    [DataTypeSize(4)] FLOAT = Float,
    [DataTypeSize(2)] TIME16 = Mmss01,
    [DataTypeSize(4)] TIME32 = Hhmm,
    [DataTypeSize(16)] OCTETSTRING16 = Os16,
    [DataTypeSize(24)] OCTETSTRING24 = Os24,
    [DataTypeSize(32)] OCTETSTRING32 = Os32,
    [DataTypeSize(48)] OCTETSTRING48 = Os48,
    [DataTypeSize(64)] OCTETSTRING64 = Os64,
    [DataTypeSize(128)] OCTETSTRING128 = Os128,
    [DataTypeSize(4)] IP_ADDRESS = IPv4,

    // HART types with no code of their own above.
    [DataTypeSize(4)] BITENUM_32 = 33,
    [DataTypeSize(8)] TIME48 = 34,
    [DataTypeSize(8)] CONSTAINTLESS = 35,
    [DataTypeSize(4)] BITENUM = 36,

    // Name the PROFIBUS interface (049) gives octet-string parameters of unknown length.
    [DataTypeSize(4)] OctetString = Os4
}
